/*
 * Checks in real, shown windows that every library control hides and shows together with its
 * caption label. It also checks that the multi-line text box limits its length, keeps apostrophes
 * and is highlighted while focused. Last, it checks that the numeric up-down turns Return into a
 * Tab unless SupressSendTabKey is set. The last two tests drive the UI through FormRunner, whose
 * steps run on timer ticks, so keys typed by xdotool in one step are handled before the next step
 * checks the result.
 */
using System.Drawing;
using System.Windows.Forms;
using LANRERIAIntUtility;
using Xunit;

namespace BraviLia.Tests
{
    public class ControlTests
    {
        [Fact]
        public void EveryControlHidesAndShowsWithItsCaptionLabel()
        {
            // Each of these seven controls is expected to implement IFCAUserControl; the cast in
            // the loop throws for any that does not.
            Control[] controls = { new LANRERIAMultiLineTextBox(), new LANRERIANumericUpDown(), new LANRERIAPanel(), new LANRERIAPictureBox(), new LANRERIAProgressBar(), new LANRERIAPopUpControl(), new LANRERIAPopupContainerEdit() };
            using (Form form = new Form())
            {
                form.Controls.AddRange(controls);
                // The form is shown because a control whose form is not shown reads Visible as
                // false, which would make the checks below meaningless.
                form.Show();
                foreach (Control control in controls)
                {
                    IFCAUserControl userControl = (IFCAUserControl)control;
                    LANRERIALabel label = new LANRERIALabel();
                    form.Controls.Add(label);
                    userControl.ControlLabel = label;

                    userControl.LANRERIAVisibility = false;
                    Assert.False(control.Visible, control.GetType().Name);
                    Assert.False(label.Visible, control.GetType().Name);
                    userControl.LANRERIAVisibility = true;
                    Assert.True(control.Visible, control.GetType().Name);
                    Assert.True(label.Visible, control.GetType().Name);

                    // Hiding first and then attaching a new label checks that ControlLabel hands
                    // the new label the control's current hidden state.
                    userControl.LANRERIAVisibility = false;
                    LANRERIALabel laterLabel = new LANRERIALabel();
                    form.Controls.Add(laterLabel);
                    userControl.ControlLabel = laterLabel;
                    Assert.False(laterLabel.Visible, control.GetType().Name);
                }
            }
        }

        [Fact]
        public void MultiLineTextBoxKeepsQuotesLimitsLengthAndColoursOnFocus()
        {
            Form form = new Form();
            // MaxLength 3 cuts the typed ab'cd down to ab'; Khaki is the colour expected back once
            // focus leaves.
            LANRERIAMultiLineTextBox memo = new LANRERIAMultiLineTextBox { MaxLength = 3, BackColor = Color.Khaki };
            TextBox other = new TextBox { Top = 100 };
            form.Controls.AddRange(new Control[] { memo, other });
            FormRunner.Run(form,
                () =>
                {
                    memo.Focus();
                    Assert.Equal(LANRERIAUserControlDefaultConstants.TEXT_TYPE_WITH_FOCUS_BACK_COLOR, memo.BackColor);
                    FormRunner.User("type \"ab'cd\"");
                },
                () =>
                {
                    Assert.Equal("ab'", memo.Text);
                    // 0 lifts the limit, so efgh is kept in full and the text becomes ab' + efgh =
                    // ab'efgh.
                    memo.MaxLength = 0;
                    FormRunner.User("type efgh");
                },
                () =>
                {
                    Assert.Equal("ab'efgh", memo.Text);
                    other.Focus();
                    Assert.Equal(Color.Khaki, memo.BackColor);
                    // Assigning the text back to itself must leave the apostrophe as it was.
                    memo.Text = "it's";
                    memo.Text = memo.Text;
                    Assert.Equal("it's", memo.Text);
                });
        }

        [Fact]
        public void NumericUpDownTurnsReturnIntoTabUnlessSuppressed()
        {
            Form form = new Form();
            // TabIndex 0 and 1 make next the control that a Tab from spin reaches.
            LANRERIANumericUpDown spin = new LANRERIANumericUpDown { TabIndex = 0, BackColor = Color.Khaki };
            TextBox next = new TextBox { TabIndex = 1, Top = 100 };
            form.Controls.AddRange(new Control[] { spin, next });
            FormRunner.Run(form,
                () =>
                {
                    spin.Focus();
                    Assert.Equal(LANRERIAUserControlDefaultConstants.TEXT_TYPE_WITH_FOCUS_BACK_COLOR, spin.BackColor);
                    // Return is expected to act as a Tab: focus moves to next and the back colour
                    // returns to Khaki.
                    FormRunner.User("key Return");
                },
                () =>
                {
                    Assert.True(next.Focused);
                    Assert.Equal(Color.Khaki, spin.BackColor);
                    // With SupressSendTabKey set, Return must leave focus where it is;
                    // ContainsFocus is checked because the inner edit box of a NumericUpDown, not
                    // the control itself, holds the focus.
                    spin.SupressSendTabKey = true;
                    spin.Focus();
                    FormRunner.User("key Return");
                },
                () => Assert.True(spin.ContainsFocus));
        }
    }
}
