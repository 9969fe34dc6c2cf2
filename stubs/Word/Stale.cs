// Zastępca (stand-in) Microsoft Word: wyliczenia, których używa kod. Word jest programem-gospodarzem
// dostępnym przez COM i nie działa tutaj.
namespace Word
{
    /// <summary>
    /// Word defines many more members in these enumerations. Here each holds only the values
    /// listed, with the same numbers.
    /// </summary>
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

    public enum WdParagraphAlignment
    {
        wdAlignParagraphLeft = 0,
        wdAlignParagraphCenter = 1
    }

    public enum WdWordDialog
    {
        wdDialogFilePrint = 88
    }

    public enum WdRelativeHorizontalPosition
    {
        wdRelativeHorizontalPositionMargin = 0,
        wdRelativeHorizontalPositionPage = 1
    }

    public enum WdRelativeVerticalPosition
    {
        wdRelativeVerticalPositionMargin = 0,
        wdRelativeVerticalPositionPage = 1
    }

    public enum WdWrapType
    {
        wdWrapSquare = 0,
        wdWrapNone = 3,
        wdWrapInline = 7
    }
}

namespace Office
{
    public enum MsoTriState
    {
        msoTrue = -1,
        msoFalse = 0
    }
}
