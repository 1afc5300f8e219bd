/*
 * Customises the DevExpress PopupContainerEdit so that its popup hosts a chosen control, closes
 * when focus leaves a chosen last control, and hands focus to a chosen next control after a normal
 * close. The static constructor registers the custom repository item, and EditorTypeName and
 * Properties tie the editor to it. CreatePopupForm supplies a CustomPopupContainerForm. At runtime
 * ConfigureComponent creates an empty PopupContainerControl and hooks CloseUp, and ControlToPopup
 * then places a control in it. LastControl wires a Leave handler that closes the popup, the
 * CloseUp handler moves focus to NextFocusControl, and Dispose unhooks both and disposes the
 * container.
 */
using System;

using DevExpress.XtraEditors.Controls;
using System.ComponentModel;
using System.Windows.Forms;
using LANRERIAIntUtility;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Popup;

namespace BraviLia
{
    [ToolboxBitmap(typeof(PopupContainerEdit),"Button.bmp")]
    public class LANRERIAPopupContainerEdit : PopupContainerEdit, IFCAUserControl 
    {
        private LANRERIALabel m_ControlLabel = null;
        private Boolean m_LANRERIAVisibility = true;
        /// <summary>
        /// Control hosted in the popup; it can be set only once through ControlToPopup.
        /// </summary>
        private Control m_ControlToPopup = null;
        /// <summary>
        /// Control whose Leave event closes the popup; the handler moves with it when this changes.
        /// </summary>
        private Control m_LastControl = null;

        static LANRERIAPopupContainerEdit()
        {
            // Runs once per type, before any instance is created, so the custom repository item is
            // registered before the first editor needs it.
            LANRERIARepositoryItemPopupContainerEdit.RegisterCustomEdtor();
        }

        public override string EditorTypeName
        {
            // Name the DevExpress editor framework uses to pair this editor with its registered
            // repository item.
            get { return "CustomPopupContainerEdit"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new LANRERIARepositoryItemPopupContainerEdit Properties
        {
            get
            {
                // Casts the base settings to the custom repository item type; an
                // InvalidCastException results if the base holds any other type.
                return ((LANRERIARepositoryItemPopupContainerEdit)(base.Properties));
            }
        }
        protected override PopupBaseForm CreatePopupForm()
        {
            // When there is no popup control, as at design time, no popup form is created.
            if (Properties.PopupControl != null)
                return new CustomPopupContainerForm(this);
            return null;
        }
        #region Constructor

        public LANRERIAPopupContainerEdit()
        {
            ConfigureComponent();
        }
        #endregion

        #region overridden Padding and Margin

        protected override Padding DefaultPadding
        {
            get
            {
                return new System.Windows.Forms.Padding(0);
            }
        }
        protected override Padding DefaultMargin
        {
            get
            {
                return new System.Windows.Forms.Padding(0);
            }
        }
        #endregion

        #region LANRERIA Specific Properties

        /// <summary>
        /// To increase time visibility to control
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
                LANRERIAVisibility = LANRERIAVisibility;
            }
        }

        [Browsable(false)]
        [DefaultValue(null)]
        public Control NextFocusControl
        {
            get;
            set;
        }

        [Browsable(false)]
        [DefaultValue(null)]
        public Control ControlToPopup
        {
            get
            {
                return m_ControlToPopup;
            }
            set
            {
                // If the same value is assigned again, null returns at once; otherwise the popup
                // is resized to the control's current size.
                if (value == m_ControlToPopup)
                {
                    // This early return is what lets ConfigureComponent assign null before any
                    // popup control exists.
                    if (value == null)
                        return;
                    Properties.PopupControl.ClientSize = m_ControlToPopup.Size;
                    return;
                }
                
                // Only the first non-null control is accepted; once one is hosted, assigning
                // another control or null falls through and changes nothing. This path needs
                // Properties.PopupControl, which ConfigureComponent creates only at runtime.
                if (value != null && m_ControlToPopup == null)
                {
                    m_ControlToPopup = value;
                    Properties.PopupControl.ClientSize = m_ControlToPopup.Size;
                    Properties.PopupControl.Controls.Add(m_ControlToPopup);
                }
                
            }
        }


        [Browsable(false)]
        [DefaultValue(null)]
        public Control LastControl
        {
            get
            {
                return m_LastControl;
            }
            set
            {
                if (value == m_LastControl)
                    return;

                // Unsubscribes from the old control first, so only one control at a time closes
                // the popup on Leave.
                if (m_LastControl != null)
                {
                    m_LastControl.Leave -= LastControl_Leave;
                }

                m_LastControl = value;

                if (m_LastControl != null)
                {
                    m_LastControl.Leave += LastControl_Leave;
                }
            }
        }

        void LastControl_Leave(object sender, EventArgs e)
        {
            // Ignores a Leave raised by a control that is no longer LastControl.
            if (sender == LastControl)
            {
                ClosePopup();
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
        /// Configure the control with default settings.
        /// </summary>
        private void ConfigureComponent()
        {
            LANRERIAVisibility = true;
            ControlLabel = null;
            NextFocusControl = null;
            ControlToPopup = null;
            // TabStop false keeps the editor itself out of the tab order.
            TabStop = false;
            SupressSendTabKey = false;
            ControlUniqueName = "";
            DataType = LANRERIADataType.STRING;
            // The designer skips this block, so the popup container and the CloseUp handler exist
            // only in a running application.
            if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
            {
                // Fixes the popup size; its client size comes from ControlToPopup instead.
                Properties.PopupSizeable = false;
                Properties.PopupControl = new PopupContainerControl();
                this.CloseUp += LANRERIAPopupContainerEdit_CloseUp;
            }
        }       

        #endregion

        protected override void Dispose(bool disposing)
        {
            
            if (disposing)
            {
                this.CloseUp -= LANRERIAPopupContainerEdit_CloseUp;
                // Detaches the Leave handler from LastControl, which may outlive this editor.
                LastControl = null;
                // Disposing the container also disposes the control placed in it by
                // ControlToPopup.
                if (Properties.PopupControl != null && !Properties.PopupControl.IsDisposed)
                {
                    Properties.PopupControl.Dispose();
                    Properties.PopupControl = null;
                }
            }
            base.Dispose(disposing);
        }

        void LANRERIAPopupContainerEdit_CloseUp(object sender, CloseUpEventArgs e)
        {
            // Normal and Immediate closes move focus on; other modes, such as Cancel, leave focus
            // where it is.
            if(e.CloseMode == PopupCloseMode.Normal || e.CloseMode == PopupCloseMode.Immediate)
            {
                if (NextFocusControl != null)
                {
                    NextFocusControl.Focus();
                }
            }
        }

        private void SetControls(Control controlToPopup,Control lastControl,Control nextFocusControl)
        {
            // Assigns through the property setters, so ControlToPopup's first-control-only rule
            // and LastControl's handler swap both apply.
            ControlToPopup = controlToPopup;
            LastControl = lastControl;
            NextFocusControl = nextFocusControl;
        }
       

    }
   
    /// <summary>
    /// Popup form used whenever a popup control exists; it differs from the base only in
    /// AllowMouseClick.
    /// </summary>
    public class CustomPopupContainerForm : PopupContainerForm
    {
        public CustomPopupContainerForm(PopupContainerEdit ownerEdit)
            : base(ownerEdit)
        {
        }
        public override bool AllowMouseClick(Control control, Point mousePosition)
        {
            // Accepts every click, whatever the control or position, instead of using the base
            // form's check.
            return true;
        }

    }
}
