/*
 * Tests the two popup controls in a shown form, using mouse clicks and keys sent through
 * FormRunner and xdotool. The first test checks that LANRERIAPopUpControl is a 24 by 24 glyph
 * button whose popup shows the content given to AddControl at that content's size and closes on
 * Escape. It also checks that RemoveContainerControl disposes that content. The second test checks
 * that LANRERIAPopupContainerEdit uses its own repository item and lets clicks outside reach other
 * controls while the popup stays open. It then checks that the edit closes the popup and moves to
 * NextFocusControl when Tab leaves LastControl.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Xunit;

namespace BraviLia.Tests
{
    public class PopupTests
    {
        [Fact]
        public void PopUpControlShowsTheAddedControlUntilItIsRemoved()
        {
            Form form = new Form { ClientSize = new Size(400, 300) };
            LANRERIAPopUpControl popUp = new LANRERIAPopUpControl { Location = new Point(10, 10) };
            Panel content = new Panel { Size = new Size(200, 120) };
            form.Controls.Add(popUp);
            popUp.AddControl(content);
            // A second control and a null are also passed; the assertions below expect only
            // content to remain in the popup.
            popUp.AddControl(new Button());
            popUp.AddControl(null);
            FormRunner.Run(form,
                () =>
                {
                    Assert.Equal(new Size(24, 24), popUp.Size);
                    Assert.Equal(ButtonPredefines.Glyph, popUp.Properties.Buttons[0].Kind);
                    // Point (2, 12) lies inside the 24 by 24 button, so this click opens the
                    // popup.
                    FormRunner.Click(popUp, new Point(2, 12));
                },
                () =>
                {
                    // While the popup is open, content sits on the popup window, so FindForm
                    // returns that window.
                    Form popupForm = content.FindForm();
                    Assert.True(popupForm.Visible);
                    Assert.Equal(new Size(200, 120), popupForm.ClientSize);
                    Assert.Equal(new Size(200, 120), content.Size);
                    Assert.Same(content, Assert.Single(popUp.Properties.PopupControl.Controls));
                    // The popup control's minimum size is expected to match the content, 200 by
                    // 120.
                    Assert.Equal(new Size(200, 120), popUp.Properties.PopupControl.MinimumSize);
                    FormRunner.User("key Escape");
                },
                () =>
                {
                    // After Escape the popup window no longer holds content, so content has no
                    // form.
                    Assert.Null(content.FindForm());
                    // RemoveContainerControl is expected to dispose content and clear
                    // PopupControl; a later AddControl then builds a new one.
                    popUp.RemoveContainerControl();
                    Assert.True(content.IsDisposed);
                    Assert.Null(popUp.Properties.PopupControl);
                    popUp.AddControl(new Panel());
                    Assert.NotNull(popUp.Properties.PopupControl);
                });
        }

        [Fact]
        public void PopupContainerEditMovesFocusOnWhenLastControlIsLeft()
        {
            Form form = new Form { ClientSize = new Size(400, 300) };
            LANRERIAPopupContainerEdit edit = new LANRERIAPopupContainerEdit { Location = new Point(10, 10), Width = 120 };
            TextBox next = new TextBox { Location = new Point(10, 250) };
            Label outside = new Label { Location = new Point(250, 250), Text = "outside" };
            int outsideClicks = 0;
            outside.Click += delegate { outsideClicks++; };
            Panel panel = new Panel { Size = new Size(150, 60) };
            TextBox first = new TextBox(), last = new TextBox { Top = 30 };
            panel.Controls.AddRange(new Control[] { first, last });
            form.Controls.AddRange(new Control[] { edit, next, outside });
            edit.ControlToPopup = panel;
            edit.LastControl = last;
            edit.NextFocusControl = next;
            Assert.IsType<LANRERIARepositoryItemPopupContainerEdit>(edit.Properties);
            // The edit itself is expected to be skipped by Tab.
            Assert.False(edit.TabStop);
            FormRunner.Run(form,
                () => FormRunner.Click(edit, new Point(edit.Width - 5, edit.Height / 2)),
                () =>
                {
                    Assert.True(panel.FindForm().Visible);
                    Assert.Equal(panel.Size, panel.FindForm().ClientSize);
                    // Click the label outside while the popup is still open.
                    FormRunner.Click(outside, new Point(5, 5));
                },
                () =>
                {
                    // The click is expected to reach the label exactly once while the popup stays
                    // open.
                    Assert.Equal(1, outsideClicks);
                    Assert.True(panel.FindForm().Visible);
                    last.Focus();
                    // Tab from last, the control named as LastControl, is expected to close the
                    // popup and focus next.
                    FormRunner.User("key Tab");
                },
                () =>
                {
                    Assert.Null(panel.FindForm());
                    Assert.True(next.Focused);
                    // Reopen the popup by clicking 5 pixels from the right edge, where the
                    // drop-down button lies.
                    FormRunner.Click(edit, new Point(edit.Width - 5, edit.Height / 2));
                },
                () => FormRunner.User("key Escape"),
                () =>
                {
                    // Escape closes the popup without moving focus to next, unlike leaving by Tab.
                    Assert.Null(panel.FindForm());
                    Assert.False(next.Focused);
                });
        }
    }
}
