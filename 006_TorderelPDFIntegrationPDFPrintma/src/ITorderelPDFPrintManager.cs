/*
 * The COM interface of TorderelPDFPrintManager: its public members, in the order the class declares them.
 */
using System.Runtime.InteropServices;

namespace Torderel.PDFIntegration.PDFPrintmanager
{
    /// <summary>
    /// The interface is dispatch-only, so COM clients call its members by name at run time; the
    /// Guid is its fixed COM identity.
    /// </summary>
    [ComVisible(true)]
    [Guid("F5CEDEB0-549F-4D3B-8750-99D98401CBDB")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ITorderelPDFPrintManager
    {
        int PageCount { get; }
        double Height { get; }
        double Width { get; }
        bool PaperSize { get; set; }
        bool PaperOrientation { get; set; }
        bool FitToPrinter { get; set; }
        bool PhysicalOffset { get; set; }
        /// <summary>
        /// COM callers pass the device mode as a SAFEARRAY of unsigned bytes.
        /// </summary>
        bool SetDevMode([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] byte[] devMode);
        int ErrorCode { get; }
        /// <summary>
        /// The password is passed by ref so the method can hand a changed password back to the
        /// caller.
        /// </summary>
        IPDFDocumentInfo GetDocumentInfo(string pdfFile, ref string password, bool passDialog);
        int IsJobPrintStarted();
        int StartJob(string jobName);
        int EndJob();
        int AddDocument(IPDFPrintDocumentData prnDocData, IPDFInsertData textData);
        int RemovePage(int firstPage, int lastPage);
        int ExecutePrint(string printerName, int copies);
        int ExecutePrintToFile(string printerName, string printToFile, int copies);
        int ExecutePdf(string pdfFile);
    }
}
