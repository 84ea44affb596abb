/*
 * What GetDocumentInfo reports about a PDF file: size in bytes, page count, page size, and, for a
 * secured document, Security = 1 with its permission bits in Restriction.
 */
using System.Runtime.InteropServices;

namespace Torderel.PDFIntegration.PDFPrintmanager
{
    [ComVisible(true)]
    [Guid("17C7B2A2-94CF-4B45-B46F-A27685DB0897")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPDFDocumentInfo
    {
        int FileSize { get; set; }
        int PageCount { get; set; }
        double Height { get; set; }
        double Width { get; set; }
        int Security { get; set; }
        int Restriction { get; set; }
    }

    [ComVisible(true)]
    [Guid("0FE4C5F5-3D13-467C-B884-21630F410B60")]
    [ClassInterface(ClassInterfaceType.None)]
    public class PDFDocumentInfo : IPDFDocumentInfo
    {
        public int FileSize { get; set; }
        public int PageCount { get; set; }
        public double Height { get; set; }
        public double Width { get; set; }
        public int Security { get; set; }
        public int Restriction { get; set; }
    }
}
