using System.Drawing;

namespace LANRERIAIntUtility
{
    /// <summary>
    /// Back colours of the text-type controls without and with the focus.
    /// </summary>
    public static class LANRERIAUserControlDefaultConstants
    {
        public static readonly Color TEXT_TYPE_NO_FOCUS_BACK_COLOR = Color.White;
        public static readonly Color TEXT_TYPE_WITH_FOCUS_BACK_COLOR = Color.LightYellow;
    }
}
