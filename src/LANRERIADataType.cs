namespace LANRERIAIntUtility
{
    /// <summary>
    /// Data type a control holds. STRING is the default of every control.
    /// </summary>
    public enum LANRERIADataType { STRING }
}
