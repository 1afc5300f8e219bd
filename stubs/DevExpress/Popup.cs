// Stand-in for DevExpress XtraEditors, which no registry here serves: the popup window of a
// PopupContainerEdit.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Popup
{
    /// <summary>
    /// Borderless popup window. A mouse press outside it and its editor closes it with Immediate
    /// unless AllowMouseClick lets the click through; Escape closes it with Cancel.
    /// </summary>
    public class PopupBaseForm : Form, IMessageFilter
    {
        private const int WM_LBUTTONDOWN = 0x0201, WM_RBUTTONDOWN = 0x0204, WM_MBUTTONDOWN = 0x0207;
        private readonly PopupContainerEdit m_OwnerEdit;

        public PopupBaseForm(PopupContainerEdit ownerEdit)
        {
            m_OwnerEdit = ownerEdit;
            FormBorderStyle = FormBorderStyle.None;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Application.AddMessageFilter(this);
        }

        public virtual bool AllowMouseClick(Control control, Point mousePosition)
        {
            return false;
        }

        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_LBUTTONDOWN && m.Msg != WM_RBUTTONDOWN && m.Msg != WM_MBUTTONDOWN)
                return false;
            Control control = Control.FromChildHandle(m.HWnd);
            if (control != null && (control.TopLevelControl == this || control == m_OwnerEdit || m_OwnerEdit.Contains(control)))
                return false;
            if (AllowMouseClick(control, Control.MousePosition))
                return false;
            m_OwnerEdit.ClosePopup(PopupCloseMode.Immediate);
            return true;
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                m_OwnerEdit.ClosePopup(PopupCloseMode.Cancel);
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override void Dispose(bool disposing)
        {
            Application.RemoveMessageFilter(this);
            base.Dispose(disposing);
        }
    }

    /// <summary>Shows the editor's PopupControl at its size.</summary>
    public class PopupContainerForm : PopupBaseForm
    {
        public PopupContainerForm(PopupContainerEdit ownerEdit)
            : base(ownerEdit)
        {
            PopupContainerControl popupControl = ownerEdit.Properties.PopupControl;
            if (ownerEdit.Properties.PopupSizeable)
                FormBorderStyle = FormBorderStyle.Sizable;
            ClientSize = popupControl.Size;
            popupControl.Dock = DockStyle.Fill;
            Controls.Add(popupControl);
        }
    }
}
