/*
 * Wraps the DevExpress PanelControl as a container that carries the shared LANRERIA properties, so
 * it can be shown or hidden together with a paired label. ConfigureComponent, run from the
 * constructor, turns on double buffering and sets the property defaults. No event handlers are
 * attached, so Dispose only defers to the base.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LANRERIAIntUtility;

namespace BraviLia
{
    [ToolboxBitmap(typeof(PanelControl))]
    public class LANRERIAPanel : PanelControl, IFCAUserControl
    {       
        /// <summary>
        /// Label whose visibility follows this panel's LANRERIAVisibility.
        /// </summary>
        private LANRERIALabel m_ControlLabel = null;        
        /// <summary>
        /// Last visibility applied through LANRERIAVisibility; starts true to match a new control.
        /// </summary>
        private Boolean m_LANRERIAVisibility=true;


        #region Constructor
        public LANRERIAPanel()
        {
            ConfigureComponent();
        }

        #endregion

        /// <summary>
        /// A default inner padding of 4 keeps child controls off the panel edge, while the zero
        /// margin below lets the panel sit flush with its neighbours.
        /// </summary>
        protected override Padding DefaultPadding
        {
            get
            {
                return new System.Windows.Forms.Padding(4);
            }
        }
        protected override Padding DefaultMargin
        {
            get
            {
                return new System.Windows.Forms.Padding(0);
            }
        }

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
                // Visible changes only when the stored flag differs, so reassigning the same value
                // leaves Visible as it is.
                if (m_LANRERIAVisibility != value)
                {

                    this.Visible = value;
                    m_LANRERIAVisibility = value;
                }

                // Runs on every assignment, so an attached label always ends up with the value
                // just set.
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
                // Self-assignment skips Visible but passes the current state to the new label; a
                // hidden panel that is given a label hides that label too.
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
            this.DoubleBuffered = true; // Preventing Browser Flickering on form open         
            // Equal to the field's initial value, so Visible is not changed here.
            LANRERIAVisibility = true;
            ControlLabel = null;
            SupressSendTabKey = false;
            ControlUniqueName = "";
            DataType = LANRERIADataType.STRING;
        }

        #endregion


        protected override void Dispose(bool disposing)
        {
            // Only the base is called, as the panel subscribes to no events that need detaching.
            base.Dispose(disposing);
        }

    }
}
