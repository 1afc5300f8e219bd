/*
 * Declares the properties each implementing control must provide: visibility, a label, tab-key
 * suppression, unique name and data type.
 */
namespace BraviLia
{
    public interface IFCAUserControl
    {
        bool LANRERIAVisibility { get; set; }
        LANRERIALabel ControlLabel { get; set; }
        bool SupressSendTabKey { get; set; }
        string ControlUniqueName { get; set; }
        LANRERIAIntUtility.LANRERIADataType DataType { get; set; }
    }
}
