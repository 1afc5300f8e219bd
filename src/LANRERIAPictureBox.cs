/*
 * Extends the WinForms PictureBox with the shared LANRERIA properties so an image area can be
 * shown or hidden together with a paired label. ConfigureComponent, called from the constructor,
 * sets the property defaults. Padding and margin default to zero, and no event handlers are
 * attached.
 */
using System;

using DevExpress.XtraEditors.Controls;
using System.ComponentModel;
using System.Windows.Forms;
using LANRERIAIntUtility;
using System.Drawing;

namespace BraviLia
{
    [ToolboxBitmap(typeof(PictureBox))]
    public class LANRERIAPictureBox : PictureBox, IFCAUserControl
    {
        /// <summary>
        /// Label whose visibility is driven by LANRERIAVisibility.
        /// </summary>
        private LANRERIALabel m_ControlLabel = null;
        /// <summary>
        /// Last value applied through LANRERIAVisibility; starts true like a new control.
        /// </summary>
        private Boolean m_LANRERIAVisibility = true;

        #region Constructor
        public LANRERIAPictureBox()
        {
            ConfigureComponent();
        }
        #endregion

        #region overridden Padding and Margin

        /// <summary>
        /// Zero default padding and margin place the picture box flush with its neighbours unless
        /// they are set explicitly.
        /// </summary>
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
                // Visible is set only when the flag changes, so a repeated value leaves Visible
                // alone.
                if (m_LANRERIAVisibility != value)
                {

                    this.Visible = value;
                    m_LANRERIAVisibility = value;
                }

                // Runs even without a change, so an attached label always receives the value just
                // assigned.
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
                // Self-assignment passes the current state to the new label without touching
                // Visible; attaching a label to a hidden picture box hides the label.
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
        /// <summary>
        /// Forwards both ways to the base property, so drag-and-drop acceptance behaves exactly as
        /// in PictureBox while being exposed through this class.
        /// </summary>
        public override bool AllowDrop {
            get { return base.AllowDrop; }
            set { base.AllowDrop = value; }
        }
        #endregion

        #region Component ConfigureComponent

        /// <summary>
        /// Configure the control with default settings.
        /// </summary>
        private void ConfigureComponent()
        {
           
            // Matches the initial field value, so no Visible change occurs; with ControlLabel
            // null, nothing is pushed to a label.
            LANRERIAVisibility = true;
            ControlLabel = null;
            SupressSendTabKey = false;
            ControlUniqueName = "";
            DataType = LANRERIADataType.STRING;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Defers to the base only, since no handlers are attached.
            base.Dispose(disposing);
        }
    }
}
