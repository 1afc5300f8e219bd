using System.ComponentModel;
using System.Windows.Forms;

namespace BraviLia
{
    /// <summary>
    /// Caption label of a control, shown and hidden together with it through ControlLabel.
    /// </summary>
    public class LANRERIALabel : Label
    {
        private bool m_LANRERIAVisibility = true;

        /// <summary>
        /// To increase time visibility to label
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
            }
        }
    }
}
