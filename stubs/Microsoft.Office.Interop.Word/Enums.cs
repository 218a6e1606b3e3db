// Replaces the Wd* enumerations of Microsoft.Office.Interop.Word (Word's COM type library, installed with Word on Windows):
// the members the services and Syvaza.Business's Microsoft.Office.Interop.Word/IWord.cs use, with Word's values.
namespace Microsoft.Office.Interop.Word
{
    public enum WdParagraphAlignment
    {
        wdAlignParagraphCenter = 1
    }

    public enum WdInformation
    {
        wdActiveEndPageNumber = 3
    }

    public enum WdHeaderFooterIndex
    {
        wdHeaderFooterPrimary = 1,
        wdHeaderFooterFirstPage = 2,
        wdHeaderFooterEvenPages = 3
    }

    public enum WdSaveOptions
    {
        wdDoNotSaveChanges = 0
    }

    public enum WdCellVerticalAlignment
    {
        wdCellAlignVerticalTop = 0,
        wdCellAlignVerticalCenter = 1,
        wdCellAlignVerticalBottom = 3
    }
}
