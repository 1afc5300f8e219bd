/*
 * Wraps the DevExpress ProgressBarControl with the shared LANRERIA properties, so a progress bar
 * can be shown or hidden together with a paired label. ConfigureComponent, run from the
 * constructor, sets the defaults. Padding and margin default to zero and no events are hooked, so
 * Dispose only defers to the base.
 */
using System;

using DevExpress.XtraEditors.Controls;
using System.ComponentModel;
using DevExpress.XtraEditors;
using LANRERIAIntUtility;
using System.Windows.Forms;
using System.Drawing;

namespace BraviLia
{
    [ToolboxBitmap(typeof(ProgressBarControl))]
    public class LANRERIAProgressBar : ProgressBarControl, IFCAUserControl
    {
        /// <summary>
        /// To show label along with control                
        /// </summary>
        private LANRERIALabel m_ControlLabel = null;        
        /// <summary>
        /// Last value applied through LANRERIAVisibility; it starts true to match a new control, so
        /// the constructor's assignment changes nothing.
        /// </summary>
        private Boolean m_LANRERIAVisibility = true;

        #region Constructor

        public LANRERIAProgressBar()
        {
            ConfigureComponent();
        }

        #endregion       

        #region overridden Padding and Margin

        /// <summary>
        /// Zero padding and margin let the bar sit flush with neighbouring controls unless they are
        /// set explicitly.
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
                // Visible changes only when the stored value differs, so reassigning the same
                // value does not touch Visible.
                if (m_LANRERIAVisibility != value)
                {
                    this.Visible = value;
                    m_LANRERIAVisibility = value;
                }

                // Runs on every assignment, keeping an attached label in step even when nothing
                // changed.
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
                // Self-assignment that leaves Visible alone but hands the current state to the new
                // label; a hidden bar that is given a label hides the label as well.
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
        /// Configure the control with default settings.
        /// </summary>
        private void ConfigureComponent()
        {
            LANRERIAVisibility = true;
            // With the label null, the visibility setter has nothing further to update.
            ControlLabel = null;
            SupressSendTabKey = false;
            ControlUniqueName = "";
            DataType = LANRERIADataType.STRING;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Only the base disposal runs, as this control attaches no handlers.
            base.Dispose(disposing);
        }
    }
}
