using Torderel.PDFIntegration.GalroVio;
using System;
using System.Runtime.InteropServices;

namespace Torderel.PDFIntegration.GalroVio
{
    /// <summary>
    /// Torderel PDF Viewer internal Interface
    /// </summary>
    [Guid("BCE2071C-AF32-4450-AD09-F1898F9CDC33")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IGalroVio
    {
        /// <summary>
        /// show/hide main toolbar
        /// </summary>
        [DispId(1)]
        bool ToolbarMain { get; set; }

        /// <summary>
        /// show/hide edit toolbar
        /// </summary>
        [DispId(2)]
        bool ToolbarEdit { get; set; }

        /// <summary>
        /// show/hide zoom toolbar
        /// </summary>
        [DispId(3)]
        bool ToolbarZoom { get; set; }

        /// <summary>
        /// show/hide page toolbar
        /// </summary>
        [DispId(4)]
        bool ToolbarPage { get; set; }

        /// <summary>
        /// show/hide search toolbar
        /// </summary>
        [DispId(5)]
        bool ToolbarSearch { get; set; }

        /// <summary>
        /// Returns the count of pages of the actual opened TORDEREL-PDF
        /// </summary>
        [DispId(6)]
        int PDFPageCount { get; }

        /// <summary>
        /// Returns the height of the Page in mm
        /// </summary>
        [DispId(7)]
        double PDFHeight { get; }

        /// <summary>
        /// Returns the width of the Page in mm
        /// </summary>
        [DispId(8)]
        double PDFWidth { get; }

        /// <summary>
        /// Returns the ErrorCode if OpenPdfFile returned ER_OTHER_ERROR
        /// </summary>
        [DispId(9)]
        int ErrorCode { get; }

        /// <summary>
        /// Opens a PDF file.
        /// </summary>
        /// <param name="pdfFile">The path of the PDF-file that will be opend.</param>
        /// <param name="password">The password for protected PDf files.</param>
        /// <param name="passwordDlg">True to show password-dialog if the opened PDF-File is protected.</param>
        /// <returns>0 if successful or an error code if not</returns>
        [DispId(10)]
        int OpenPdfFile(string pdfFile, ref string password, bool passwordDlg);

        /// <summary>
        /// Unloads the current PDF File and the corresponding preview
        /// </summary>
        /// <returns>0 if successful or an error code if not</returns>
        [DispId(11)]
        int Close();

        /// <summary>
        /// Print the actual PDF File with default params.
        /// </summary>
        /// <returns>0 if successful or an error code if not</returns>
        [DispId(12)]
        int Print();

        /// <summary>
        /// Print the actual PDF File.
        /// The print-params are added by Classe IPDFPrintData.
        /// </summary>
        /// <param name="pdfprintdata">class IPDFPrintData that contains print-params</param>
        /// <returns>0 if successful or an error code if not</returns>
        [DispId(13)]
        int PrintEx(IPDFPrintData pdfprintdata);
    }

    /// <summary>
    /// Print Params Interface
    /// </summary>
    [Guid("E3D47A08-FEB9-4B9B-B884-28F30EFE1A0D")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPDFPrintData
    {
        /// <summary>
        /// The Name of the Document to be printed
        /// </summary>
        [DispId(1)]
        string JobName { get; set; }

        /// <summary>
        /// The Name of the Printer. If empty, the default Printer will be used.
        /// </summary>
        [DispId(2)]
        string PrinterName { get; set; }

        /// <summary>
        /// Firsst Page that will be loaded after GetDevMode, default = 0;
        /// </summary>
        [DispId(3)]
        int FirstPage { get; set; }

        /// <summary>
        /// Last Page that will be loaded after GetDevMode, default = 0;
        /// </summary>
        [DispId(4)]
        int LastPage { get; set; }

        /// <summary>
        /// The count of copies for this print
        /// </summary>
        [DispId(5)]
        int Copies { get; set; }

        /// <summary>
        /// sets the devMode array
        /// </summary>
        [DispId(6)]
        void SetDevMode(byte[] devMode);

        /// <summary>
        /// gets the devMode array
        /// </summary>
        /// <returns>0 if successful or an error code if not</returns>
        [DispId(7)]
        int GetDevMode(out byte[] devMode);
    }
}
