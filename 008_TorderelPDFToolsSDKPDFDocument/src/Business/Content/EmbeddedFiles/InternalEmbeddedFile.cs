/*
 * Embedded file variant that keeps its creation and modification dates as PDFDateTime values
 * instead of raw strings. Whenever either date is assigned, it writes them back to the PDF control
 * through SetEmbeddedFileInfoEx.
 */
using Torderel.PDFToolsSDK.PDFDocument.Interface.Content.EmbeddedFiles;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Content.EmbeddedFiles
{
    [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
    internal class InternalEmbeddedFile : EmbeddedFile, IInternalPDFEmbeddedFile
    {
        private PDFDateTime creation;
        private PDFDateTime modification;

        /// <summary>
        /// The base receives null date strings, so the dates are held only here. A non-empty string
        /// that is not a valid PDF date makes the constructor throw PDFParseException; null or
        /// empty leaves the field null.
        /// </summary>
        internal InternalEmbeddedFile(TorderelPDFDocument pdfDocument, ushort index, string name, string description, ulong size, ulong compressedSize, string creation, string modification)
            : base(pdfDocument, index, name, description, size, compressedSize, null, null)
        {
            if(!string.IsNullOrEmpty(creation))
                this.creation = new PDFDateTime(creation);
            if(!string.IsNullOrEmpty(modification))
                this.modification = new PDFDateTime(modification);
        }

        public PDFDateTime Creation
        {
            get
            {
                return this.creation;
            }
            set
            {
                this.creation = value;
                // Assigning writes name, description and both dates to the control immediately;
                // the modification setter does the same.
                SetEmbeddedFileInfoEx();
            }
        }

        public PDFDateTime Modification
        {
            get
            {
                return this.modification;
            }
            set
            {
                this.modification = value;
                SetEmbeddedFileInfoEx();
            }
        }

        /// <summary>
        /// Sets the embedded file information.
        /// </summary>
        internal void SetEmbeddedFileInfoEx()
        {
            // A null date is sent as an empty string; a set date is written in full
            // D:YYYYMMDDHHmmSS form plus any offset.
            var creationString = this.creation != null ? this.creation.GetPdfDateTimeAsString() : string.Empty;
            var modificationString = this.modification != null ? this.modification.GetPdfDateTimeAsString() : string.Empty;
            var newEmbeddedFileInfo = new NordaRio.SPEmbeddedFileInfo
            {
                Description = Description ?? string.Empty,
                Name = Name,
                CreationDate = creationString,
                ModifiedDate = modificationString
            };

            // Index comes from a ushort and is narrowed to short for the COM call.
            this.pdfDocument.PDFControl.SetEmbeddedFileInfo((short)Index, newEmbeddedFileInfo);
        }
    }
}
