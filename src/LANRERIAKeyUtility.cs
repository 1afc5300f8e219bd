namespace LANRERIAIntUtility
{
    /// <summary>
    /// Key strings for System.Windows.Forms.SendKeys.
    /// </summary>
    public static class LANRERIAKeyUtility
    {
        /// <summary>
        /// One Tab keystroke.
        /// </summary>
        public const string SendTabKey = "{TAB}";
    }
}
