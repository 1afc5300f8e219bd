// Stand-in for DevExpress XtraEditors, which no registry here serves: a text box with a
// drop-down button that opens a popup window holding a PopupContainerControl.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>The container control that the popup shows.</summary>
    public class PopupContainerControl : Panel
    {
    }

    /// <summary>A text box with a drop-down button that opens the popup.</summary>
    public class PopupContainerEdit : Control
    {
        private readonly RepositoryItemPopupContainerEdit m_Properties;
        private readonly TextBox m_TextBox = new TextBox();
        private readonly Button m_Button = new Button();
        private PopupBaseForm m_PopupForm;

        /// <summary>
        /// Unlike DevExpress, where PopupContainerEdit is a text editor derived from BaseEdit, this
        /// stub is a plain Control that holds a TextBox and a Button docked inside it.
        /// </summary>
        public PopupContainerEdit()
        {
            m_Properties = (RepositoryItemPopupContainerEdit)Activator.CreateInstance(EditorRegistrationInfo.Default.Editors[EditorTypeName].PropertiesType);
            // Only the text box inside takes the focus.
            SetStyle(ControlStyles.Selectable, false);
            m_TextBox.Dock = DockStyle.Fill;
            m_TextBox.KeyPress += TextBox_KeyPress;
            m_TextBox.MouseDown += TextBox_MouseDown;
            m_Button.Dock = DockStyle.Right;
            m_Button.Width = 18;
            m_Button.TabStop = false;
            m_Button.Click += delegate { TogglePopup(); };
            m_Button.Paint += Button_Paint;
            Controls.Add(m_TextBox);
            Controls.Add(m_Button);
        }

        protected override Size DefaultSize
        {
            get { return new Size(100, 20); }
        }

        public virtual string EditorTypeName
        {
            get { return "PopupContainerEdit"; }
        }

        public RepositoryItemPopupContainerEdit Properties
        {
            get { return m_Properties; }
        }

        public event EventHandler<CloseUpEventArgs> CloseUp;

        /// <summary>The popup window; null opens no popup.</summary>
        protected virtual PopupBaseForm CreatePopupForm()
        {
            return Properties.PopupControl == null ? null : new PopupContainerForm(this);
        }

        public void ClosePopup()
        {
            ClosePopup(PopupCloseMode.Normal);
        }

        internal void ClosePopup(PopupCloseMode closeMode)
        {
            if (m_PopupForm == null)
                return;
            PopupBaseForm popupForm = m_PopupForm;
            m_PopupForm = null;
            popupForm.Hide();
            // The popup control outlives the window that showed it.
            popupForm.Controls.Clear();
            popupForm.Dispose();
            if (CloseUp != null)
                CloseUp(this, new CloseUpEventArgs(closeMode));
        }

        private void TogglePopup()
        {
            if (m_PopupForm != null)
            {
                ClosePopup(PopupCloseMode.Cancel);
                return;
            }
            m_PopupForm = CreatePopupForm();
            if (m_PopupForm == null)
                return;
            m_PopupForm.Location = Parent.PointToScreen(new Point(Left, Bottom));
            m_PopupForm.Show(FindForm());
        }

        protected override void OnTabStopChanged(EventArgs e)
        {
            m_TextBox.TabStop = TabStop;
            base.OnTabStopChanged(e);
        }

        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Properties.TextEditStyle == TextEditStyles.DisableTextEditor)
                e.Handled = true;
        }

        private void TextBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (Properties.TextEditStyle == TextEditStyles.DisableTextEditor)
                TogglePopup();
        }

        private void Button_Paint(object sender, PaintEventArgs e)
        {
            if (Properties.Buttons[0].Kind == ButtonPredefines.Combo)
                ControlPaint.DrawComboButton(e.Graphics, m_Button.ClientRectangle, ButtonState.Normal);
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a PopupContainerEdit.</summary>
    public class RepositoryItemPopupContainerEdit
    {
        private readonly List<EditorButton> m_Buttons = new List<EditorButton> { new EditorButton() };

        public RepositoryItemPopupContainerEdit()
        {
            PopupSizeable = true;
        }

        public virtual string EditorTypeName
        {
            get { return "PopupContainerEdit"; }
        }

        public PopupContainerControl PopupControl { get; set; }

        /// <summary>Whether the user can resize the popup window.</summary>
        public bool PopupSizeable { get; set; }

        public TextEditStyles TextEditStyle { get; set; }

        /// <summary>The editor's buttons: one default button at index 0.</summary>
        public List<EditorButton> Buttons
        {
            get { return m_Buttons; }
        }
    }
}
