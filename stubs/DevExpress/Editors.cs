// Stand-in for DevExpress XtraEditors, which no registry here serves: the simple editors that
// src/ derives from, each built on the WinForms control that does the work.
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>Multi-line text editor.</summary>
    public class MemoEdit : TextBox
    {
        private readonly RepositoryItemMemoEdit m_Properties;

        public MemoEdit()
        {
            Multiline = true;
            m_Properties = new RepositoryItemMemoEdit(this);
        }

        public RepositoryItemMemoEdit Properties
        {
            get { return m_Properties; }
        }
    }

    /// <summary>Numeric spin editor.</summary>
    public class SpinEdit : NumericUpDown
    {
    }

    /// <summary>Container panel.</summary>
    public class PanelControl : Panel
    {
    }

    /// <summary>Progress bar.</summary>
    public class ProgressBarControl : ProgressBar
    {
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a MemoEdit.</summary>
    public class RepositoryItemMemoEdit
    {
        private readonly TextBox m_Owner;

        internal RepositoryItemMemoEdit(TextBox owner)
        {
            m_Owner = owner;
        }

        /// <summary>How many characters the editor takes; 0 means no limit.</summary>
        public int MaxLength
        {
            get { return m_Owner.MaxLength; }
            set { m_Owner.MaxLength = value; }
        }
    }
}
