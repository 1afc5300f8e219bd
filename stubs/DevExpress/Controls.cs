// Stand-in for DevExpress XtraEditors, which no registry here serves: the editor settings and
// popup close arguments that src/ uses.
using System;

namespace DevExpress.XtraEditors.Controls
{
    public enum PopupCloseMode { Normal, Cancel, Immediate }

    public enum TextEditStyles { Standard, DisableTextEditor }

    /// <summary>How an editor button is drawn: Combo, a drop-down arrow; Glyph, a plain button.</summary>
    public enum ButtonPredefines { Combo, Glyph }

    public class EditorButton
    {
        public ButtonPredefines Kind { get; set; }
    }

    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(PopupCloseMode closeMode)
        {
            CloseMode = closeMode;
        }

        public PopupCloseMode CloseMode { get; private set; }
    }
}
