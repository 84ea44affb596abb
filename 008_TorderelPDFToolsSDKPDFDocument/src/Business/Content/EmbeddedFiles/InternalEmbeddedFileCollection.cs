/*
 * Collection variant whose GetElement returns every entry as an InternalEmbeddedFile with parsed
 * dates, whatever the entry's FileType. Counting, adding and deleting come from
 * EmbeddedFileCollection.
 */
using Torderel.PDFToolsSDK.PDFDocument.Interface.Content.EmbeddedFiles;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Content.EmbeddedFiles
{
    [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
    internal class InternalEmbeddedFileCollection : EmbeddedFileCollection, IInternalPDFEmbeddedFileCollection
    {
        private readonly TorderelPDFDocument pdfDocument;

        internal InternalEmbeddedFileCollection(TorderelPDFDocument pdfDocument)
            : base(pdfDocument)
        {
            this.pdfDocument = pdfDocument;
        }

        /// <summary>
        /// Gets a pdf embedded file at index.
        /// </summary>
        /// <param name="index">Zero based index.</param>
        /// <returns>Embedded file instance.</returns>
        public IInternalPDFEmbeddedFile GetElement(ushort index)
        {
            // Count asks the control on each call, so the bound reflects the file list at this
            // moment.
            if (index >= this.Count)
            {
                throw new System.IndexOutOfRangeException();
            }

            NordaRio.SPEmbeddedFileInfo spEmbeddedFileInfo;
            this.pdfDocument.PDFControl.GetEmbeddedFileInfo((short)index, out spEmbeddedFileInfo);

            IInternalPDFEmbeddedFile pdfEmbeddedFile;

            // Unlike the base indexer, this never builds an EmbeddedFileAnnotation, so no page
            // number is kept. A malformed date string throws PDFParseException from the
            // constructor.
            pdfEmbeddedFile = new InternalEmbeddedFile(
                pdfDocument,
                index,
                spEmbeddedFileInfo.Name,
                spEmbeddedFileInfo.Description,
                spEmbeddedFileInfo.SizeOfStream,
                spEmbeddedFileInfo.CompressedSize,
                spEmbeddedFileInfo.CreationDate,
                spEmbeddedFileInfo.ModifiedDate
                );
            return pdfEmbeddedFile;
        }
    }
}
