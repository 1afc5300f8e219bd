/*
 * Turns the DevExpress PopupContainerEdit into a small button that opens a popup hosting one
 * caller-supplied control, such as a tree list or grid. ConfigureComponent sizes it to 24 by 24,
 * disables typing and shows the drop-down button as a glyph. AddControl builds the popup container
 * around the given control the first time it is called. RemoveContainerControl disposes that
 * container, and Dispose calls it so the popup is released with the editor.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using System.ComponentModel;
using LANRERIAIntUtility;

namespace BraviLia
{
    /// <summary>
    /// To show a button that opens a popup
    /// </summary>
    public class LANRERIAPopUpControl : PopupContainerEdit, IFCAUserControl
    {
        #region Private variables

        /// <summary>
        /// Label whose visibility follows LANRERIAVisibility.
        /// </summary>
        private LANRERIALabel m_ControlLabel = null;
        private bool m_LANRERIAVisibility = true;
        #endregion

        #region Constructor
        public LANRERIAPopUpControl()
        {
            ConfigureComponent();
        }       
        #endregion


        #region LANRERIA Specific Properties    

        /// <summary>
        /// To increase time controls visibility 
        /// </summary>
        [Browsable(false)]
        [DefaultValue(true)]
        public bool LANRERIAVisibility
        {
            get
            {
                return m_LANRERIAVisibility;
            }
            set
            {
                // Visible changes only when the stored flag differs, while the label below is
                // updated on every assignment.
                if (m_LANRERIAVisibility != value)
                {
                    this.Visible = value;
                    m_LANRERIAVisibility = value;
                }
                if (m_ControlLabel != null)
                {
                    m_ControlLabel.LANRERIAVisibility = value;
                }
            }
        }
        /// <summary>
        /// To set label along with control
        /// </summary>
        [Browsable(false)]
        [DefaultValue(null)]
        public LANRERIALabel ControlLabel
        {
            get
            {
                return m_ControlLabel;
            }
            set
            {
                m_ControlLabel = value;
                // Self-assignment: the new label gets the current state while Visible stays
                // untouched.
                LANRERIAVisibility = LANRERIAVisibility;
            }
        }
        /// <summary>
        /// To suppress the Enter key (Send tab key) 
        /// </summary>
        [Browsable(false)]        
        [DefaultValue(false)]
        public bool SupressSendTabKey
        {
            get;
            set;
        }

        [Browsable(false)]
        [DefaultValue("")]
        public string ControlUniqueName
        {
            get;
            set;
        }
        [Browsable(true)]
        [DefaultValue(LANRERIADataType.STRING)]
        public LANRERIADataType DataType
        {
            get;
            set;
        }
        #endregion


        #region Component ConfigureComponent

        /// <summary>
        /// To configure with default settings.
        /// </summary>
        private void ConfigureComponent()
        {                       
            LANRERIAVisibility = true;
            ControlLabel = null;
            SupressSendTabKey = false;
            ControlUniqueName = "";
            DataType = LANRERIADataType.STRING;

            this.Width = 24;
            this.Height = 24;
            // With text editing disabled the edit area cannot be typed into, so the control works
            // only as a button.
            this.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            // Relies on the editor having a default button at index 0; setting its kind to Glyph
            // makes it show an image instead of the drop-down arrow.
            this.Properties.Buttons[0].Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph;          
        }
        #endregion  

        protected override void Dispose(bool disposing)
        {     
            if (disposing)
            {               
                // Disposes the popup container only on explicit disposal, before the base releases
                // the editor.
                RemoveContainerControl();
            }
            base.Dispose(disposing);
        }

        #region User defined functions or procedures

        /// <summary>
        /// To add a control to popup like Treelist, gridcontrol
        /// </summary>
        public void AddControl(System.Windows.Forms.Control control)
        {
            // A null control is ignored, leaving any existing popup unchanged.
            if (control == null)
                return;

            // Only the first call with a non-null control builds a container; while a popup
            // control exists, later calls add nothing.
            if (base.Properties.PopupControl == null)
            {                
                DevExpress.XtraEditors.PopupContainerControl popupContainer = new DevExpress.XtraEditors.PopupContainerControl();
                popupContainer.Controls.Add(control);
                // The container takes the control's size before Fill docking, so the popup opens
                // at that size; a 300 by 200 grid gives a 300 by 200 popup.
                popupContainer.Size = control.Size;
                base.Properties.PopupControl = popupContainer; 
                control.Dock = System.Windows.Forms.DockStyle.Fill;
                // Uses the control's size after docking as the lower bound, so the popup cannot be
                // shrunk below it.
                this.Properties.PopupControl.MinimumSize = control.Size;
            }

        }
        public void RemoveContainerControl()
        {
            // Skips a missing or already disposed container, so a second call does nothing.
            if (base.Properties.PopupControl != null && !base.Properties.PopupControl.IsDisposed)
            {
                base.Properties.PopupControl.Dispose();
                // Clearing the reference lets a later AddControl build a new container; disposing
                // the container also disposes the control it hosts.
                base.Properties.PopupControl = null;
            }
        }

        #endregion

    }
  
}
