/*
 * Wraps the DevExpress SpinEdit as a numeric editor with the shared LANRERIA properties, a focus
 * color and Enter-to-Tab navigation. ConfigureComponent, run from the constructor, sets the
 * defaults and hooks Enter, Leave and KeyDown; Dispose unhooks the same three. Enter saves the
 * current back color in m_DefaultBackColor before applying the focus color, and Leave restores it,
 * so the two handlers share that field. KeyDown turns Enter into a Tab unless SupressSendTabKey is
 * set.
 */
using System;

using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using System.ComponentModel;

using LANRERIAIntUtility;

namespace BraviLia
{
    public class LANRERIANumericUpDown : SpinEdit, IFCAUserControl
    {
        /// <summary>
        /// Label paired with this editor; its visibility follows LANRERIAVisibility.
        /// </summary>
        private LANRERIALabel m_ControlLabel = null;
        private bool m_LANRERIAVisibility = true;
        /// <summary>
        /// Holds the color to restore on Leave; replaced on each Enter.
        /// </summary>
        private Color m_DefaultBackColor = LANRERIAUserControlDefaultConstants.TEXT_TYPE_NO_FOCUS_BACK_COLOR;

        public LANRERIANumericUpDown()
        {
            ConfigureComponent();
        }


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
                // Visible changes only when the stored flag differs, so repeating the same value
                // does not touch Visible.
                if (m_LANRERIAVisibility != value)
                {
                    this.Visible = value;
                    m_LANRERIAVisibility = value;
                }
                // Executed even when the flag did not change, which keeps an attached label in
                // step.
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
                // Assigns the flag to itself so that a newly attached label picks up the current
                // state without changing Visible.
                LANRERIAVisibility = LANRERIAVisibility;
            }
        }
        [DefaultValue(true)]
        public Boolean IsNullAllow
        {
            get;
            set;
        }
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

        #region overridden properties
        /// <summary>
        /// Zero defaults make the editor sit flush against its neighbours unless padding or margin
        /// are set explicitly.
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
        void LANRERIANumericUpDown_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // By default Enter becomes a Tab keystroke, sent through SendKeys using the key string
            // from LANRERIAKeyUtility. With SupressSendTabKey set, the key reaches the spin editor
            // unchanged.
            if (e.KeyCode == Keys.Return)
            {
                if (SupressSendTabKey == false)
                {
                    System.Windows.Forms.SendKeys.Send(LANRERIAKeyUtility.SendTabKey);
                    // Marks the key as handled so the editor does not also act on the original
                    // Enter once the Tab has been queued.
                    e.Handled = true;
                }
            }
        }

        void LANRERIANumericUpDown_Enter(object sender, EventArgs e)
        {
            // Saved before the focus color is applied so that Leave can restore it; the text
            // selection is left as it is.
            m_DefaultBackColor = this.BackColor;
            this.BackColor = LANRERIAUserControlDefaultConstants.TEXT_TYPE_WITH_FOCUS_BACK_COLOR;
        }

        void LANRERIANumericUpDown_Leave(object sender, EventArgs e)
        {
            this.BackColor = m_DefaultBackColor;
        }
        #region Component ConfigureComponent

        /// <summary>
        /// To configure with default settings.
        /// </summary>
        private void ConfigureComponent()
        {
            // The flag already starts true, so this assignment causes no Visible change, and with
            // no label yet nothing else is updated.
            LANRERIAVisibility = true;
            ControlLabel = null;
            SupressSendTabKey = false;
            ControlUniqueName = "";
            DataType = LANRERIADataType.STRING;
            this.Leave += LANRERIANumericUpDown_Leave;
            this.Enter += LANRERIANumericUpDown_Enter;
            // Each handler is added once per instance, and Dispose removes all three.
            this.KeyDown += LANRERIANumericUpDown_KeyDown;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detached only on explicit disposal, before the base releases the control.
                this.Leave -= LANRERIANumericUpDown_Leave;
                this.Enter -= LANRERIANumericUpDown_Enter;
                this.KeyDown -= LANRERIANumericUpDown_KeyDown;
            }
            base.Dispose(disposing);
        }
       

    }
}
