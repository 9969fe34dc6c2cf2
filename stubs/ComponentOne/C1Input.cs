// Zamiennik (stubs/ComponentOne) typów C1.Win.C1Input, którymi są opisane właściwości InfraTextBox.
namespace C1.Win.C1Input
{
    /// <summary>
    /// These enums have no members, unlike the C1Input ones.
    /// </summary>
    public enum FormatTypeEnum
    {
    }

    public enum FormatInfoInheritFlags
    {
    }

    public enum NumericInputKeyFlags
    {
    }

    public class FormatInfo
    {
        public FormatTypeEnum FormatType { get; set; }
        public FormatInfoInheritFlags Inherit { get; set; }
    }

    public class ErrorInfo
    {
        public string ErrorMessage { get; set; }
        public string ErrorMessageCaption { get; set; }
        public bool ShowErrorMessage { get; set; }
    }
}
