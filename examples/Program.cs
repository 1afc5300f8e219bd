/*
 * Opens one window that stacks every control of the library in rows, each with a LANRERIALabel
 * caption on its left. The constructor first builds and sets up the controls, then hands each one
 * to AddRow. AddRow places the label and the control at the running top offset m_Top, adds both to
 * the form and links them through IFCAUserControl.ControlLabel. Any control passed to AddRow must
 * therefore implement that interface, or the cast throws.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BraviLia.Example
{
    /// <summary>
    /// One form that shows every control of the library with its caption label.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Windows Forms requires the main thread to be a single-threaded apartment.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.Run(new ExampleForm());
        }
    }

    internal class ExampleForm : Form
    {
        /// <summary>
        /// Y coordinate of the next row: it starts at 10 and grows by each row's height plus 12.
        /// </summary>
        private int m_Top = 10;

        public ExampleForm()
        {
            Text = "BraviLia controls";
            ClientSize = new Size(400, 420);

            LANRERIAPopupContainerEdit popupEdit = new LANRERIAPopupContainerEdit { Width = 200 };
            LANRERIANumericUpDown quantity = new LANRERIANumericUpDown { Width = 80 };
            Panel popupPanel = new Panel { Size = new Size(140, 56) };
            TextBox firstName = new TextBox { Location = new Point(4, 4) };
            TextBox lastName = new TextBox { Location = new Point(4, 30) };
            popupPanel.Controls.AddRange(new Control[] { firstName, lastName });
            // The panel with the two text boxes becomes the popup content; leaving lastName is
            // meant to close the popup and move on to quantity, which the popup tests check.
            popupEdit.ControlToPopup = popupPanel;
            popupEdit.LastControl = lastName;
            popupEdit.NextFocusControl = quantity;

            LANRERIAPanel panel = new LANRERIAPanel { Size = new Size(200, 40), BorderStyle = BorderStyle.FixedSingle };
            panel.Controls.Add(new CheckBox { Text = "Inside the panel", Location = new Point(4, 8), AutoSize = true });

            // The picture is drawn in memory, a sky-blue 64 by 48 bitmap with a gold circle, so no
            // image file is read.
            Bitmap image = new Bitmap(64, 48);
            using (Graphics graphics = Graphics.FromImage(image))
            {
                graphics.Clear(Color.SkyBlue);
                graphics.FillEllipse(Brushes.Gold, 18, 6, 28, 28);
            }

            LANRERIAPopUpControl popUp = new LANRERIAPopUpControl();
            ListBox choices = new ListBox { Size = new Size(120, 60) };
            choices.Items.AddRange(new object[] { "First", "Second", "Third" });
            // The list box becomes the content shown when the pop-up's button is clicked.
            popUp.AddControl(choices);

            AddRow("Notes", new LANRERIAMultiLineTextBox { Size = new Size(200, 60), Text = "Several lines of text" });
            AddRow("Name", popupEdit);
            AddRow("Quantity", quantity);
            AddRow("Panel", panel);
            AddRow("Picture", new LANRERIAPictureBox { Image = image, Size = image.Size });
            AddRow("Progress", new LANRERIAProgressBar { Width = 200, Value = 60 });
            AddRow("Choice", popUp);
        }

        private void AddRow(string caption, Control control)
        {
            LANRERIALabel label = new LANRERIALabel { Text = caption, Location = new Point(10, m_Top), AutoSize = true };
            // Captions sit at x 10 and controls at x 120, on the same top.
            control.Location = new Point(120, m_Top);
            Controls.Add(label);
            Controls.Add(control);
            ((IFCAUserControl)control).ControlLabel = label;
            // With m_Top at 10 and the 60-pixel Notes box, the next row starts at 10 + 60 + 12 =
            // 82.
            m_Top += control.Height + 12;
        }
    }
}
