/*
 * One document of a print job as the host hands it to AddDocument: the file, its page range
 * (FirstPage below 1 = from the first page, LastPage below 1 = to the end), its password, whether
 * the password dialog may be shown, and how many times the range is put into the job.
 * IPDFInsertData is the data AddDocument takes beside it (no members are read).
 */
using System.Runtime.InteropServices;

namespace Torderel.PDFIntegration.PDFPrintmanager
{
    [ComVisible(true)]
    [Guid("03809034-0B53-4E4D-A93D-CEC07E8B36DE")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPDFPrintDocumentData
    {
        string PdfFileName { get; set; }
        int FirstPage { get; set; }
        int LastPage { get; set; }
        string Password { get; set; }
        bool PasswordDialog { get; set; }
        int Copies { get; set; }
    }

    [ComVisible(true)]
    [Guid("9C6F11AC-80C8-4527-97B6-7DDA3888838B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPDFInsertData
    {
    }

    [ComVisible(true)]
    [Guid("E170B54D-CE4D-493A-8B84-21C36C18A220")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("TorderelPdfPrintDocumentData")]
    public class PDFPrintDocumentData : IPDFPrintDocumentData
    {
        public string PdfFileName { get; set; }
        public int FirstPage { get; set; } = 1;
        public int LastPage { get; set; } = -1;
        public string Password { get; set; } = string.Empty;
        public bool PasswordDialog { get; set; }
        public int Copies { get; set; } = 1;
    }
}
