/*
 * Embedded file that also carries a page number. EmbeddedFileCollection builds it for entries
 * whose FileType is not zero and passes that FileType value as PageNumber; all other behaviour
 * comes from EmbeddedFile.
 */
using System.Diagnostics.CodeAnalysis;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Content.EmbeddedFiles
{
    [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
    internal class EmbeddedFileAnnotation : EmbeddedFile, IPDFEmbeddedFileAnnotation
    {
        public int PageNumber { get; private set; }

        internal EmbeddedFileAnnotation(TorderelPDFDocument pdfDocument, ushort index, string name, string description, ulong size, ulong compressedSize, string creationDateString, string modificationDateString, int pageNumber)
            : base(pdfDocument, index, name, description, size, compressedSize, creationDateString, modificationDateString)
        {
            this.PageNumber = pageNumber;
        }
    }
}
