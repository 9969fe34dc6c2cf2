// Zastępca (stand-in) Microsoft Word: wyliczenia, których używa kod. Word jest programem-gospodarzem
// dostępnym przez COM i nie działa tutaj.
namespace Word
{
    public enum WdSaveOptions
    {
        wdDoNotSaveChanges = 0
    }

    public enum WdOriginalFormat
    {
        wdWordDocument = 0
    }

    public enum WdNewDocumentType
    {
        wdNewBlankDocument = 0
    }

    public enum WdViewType
    {
        wdPrintView = 3
    }

    public enum WdProtectionType
    {
        wdNoProtection = -1,
        wdAllowOnlyComments = 1
    }
}
