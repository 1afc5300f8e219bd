/*
 * Wraps the DevExpress MemoEdit as a multi-line text editor that carries the shared LANRERIA
 * control properties and changes its back color while focused. The constructor runs
 * ConfigureComponent, which sets the defaults, hooks Enter and Leave, and empties the text. On
 * Enter the current back color is kept in m_DefaultBackColor and the focus color is applied. Leave
 * puts the kept color back, so the two handlers share that field and depend on Enter running
 * first. Visibility changes go through LANRERIAVisibility so that an attached label follows the
 * editor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using LANRERIAIntUtility;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;

namespace BraviLia
{
    /// <summary>
    /// To create multiline textbox in the form
    /// </summary>
    [ToolboxBitmap(typeof(MemoEdit))]
    public class LANRERIAMultiLineTextBox : MemoEdit, IFCAUserControl
    {
        #region Private variables

        /// <summary>
        /// Label shown and hidden together with this editor; null means no label is paired.
        /// </summary>
        private LANRERIALabel m_ControlLabel = null;
        /// <summary>
        /// Mirrors the last value applied through LANRERIAVisibility and is compared against it, so
        /// it starts true to match a newly created control.
        /// </summary>
        private bool m_LANRERIAVisibility = true;
        /// <summary>
        /// Back color restored on Leave; overwritten on every Enter with whatever color the editor
        /// had at that moment.
        /// </summary>
        private Color m_DefaultBackColor = LANRERIAUserControlDefaultConstants.TEXT_TYPE_NO_FOCUS_BACK_COLOR;

        #endregion

        #region Constructor
        public LANRERIAMultiLineTextBox()
        {
            ConfigureComponent();
        }

        #endregion

        #region overridden properties
        /// <summary>
        /// Zero default padding, and zero margin below, make a newly placed editor sit flush with
        /// its neighbours unless the form sets them explicitly.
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
        /// To allow empty string
        /// </summary>
        [DefaultValue(true)]
        public Boolean IsNullAllow
        {
            get;
            set;
        }
        /// <summary>
        /// To set maximum character length the textbox support
        /// </summary>
        [DefaultValue(0)]
        public int MaxLength 
        {
            get
            {
                return this.Properties.MaxLength;
            }
            set
            {
                // Writes straight through to the DevExpress repository settings, so the value
                // lives there and not in this class; 0, the value set in ConfigureComponent, means
                // no limit.
                this.Properties.MaxLength = value;
            }
        }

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
                // Visible is touched only when the stored value changes, so assigning the current
                // value again leaves Visible alone even if it was altered directly.
                if (m_LANRERIAVisibility != value)
                {
                    this.Visible = value;
                    m_LANRERIAVisibility = value;
                }

                // Runs on every assignment, changed or not, which is what lets ControlLabel push
                // the current state to a newly attached label.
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
                // Self-assignment: the value is unchanged so Visible is skipped, but the new label
                // still receives the current state. For example, if the editor is hidden (false)
                // when a label is attached, the label's LANRERIAVisibility becomes false too.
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
        public new string Text
        {
            get
            {
                // Reads the text as it was typed or set, so writing it back changes nothing.
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }
       

        #endregion

        #region Events
       
        void LANRERIAMultiLineTextBox_Enter(object sender, EventArgs e)
        {
            // Saved before the focus color is applied so that Leave can restore it.
            m_DefaultBackColor = this.BackColor;
            this.BackColor = LANRERIAUserControlDefaultConstants.TEXT_TYPE_WITH_FOCUS_BACK_COLOR;
            // Clears any selection on entry, so focusing the editor does not leave existing text
            // highlighted.
            this.DeselectAll();
        }

        void LANRERIAMultiLineTextBox_Leave(object sender, EventArgs e)
        {
            this.BackColor = m_DefaultBackColor;
        }
        #endregion
        #region Component ConfigureComponent

        /// <summary>
        /// Configure the control with default settings.
        /// </summary>
        private void ConfigureComponent()
        {
            this.DoubleBuffered = true; // Preventing Browser Flickering on form open
                        
            MaxLength = 0;
            IsNullAllow = true;
            // Matches the field's initial true, so no Visible change happens here; with
            // ControlLabel null on the next line, nothing is pushed to a label either.
            LANRERIAVisibility = true;
            ControlLabel = null;
            SupressSendTabKey = false;
            ControlUniqueName = "";
            DataType = LANRERIADataType.STRING;
            this.Leave += LANRERIAMultiLineTextBox_Leave;
            this.Enter += LANRERIAMultiLineTextBox_Enter;
            // ResetText followed by the empty assignment leaves the editor with an empty string as
            // its starting text.
            this.ResetText();
            Text = string.Empty;            
        }

        #endregion

       
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Handlers are detached only on explicit disposal, before the base releases the
                // control.
                this.Leave -= LANRERIAMultiLineTextBox_Leave;
                this.Enter -= LANRERIAMultiLineTextBox_Enter;
                
            }
            base.Dispose(disposing);
        }
       
    }
}
