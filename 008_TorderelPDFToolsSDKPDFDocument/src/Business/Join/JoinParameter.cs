/*
 * Describes one source document for a join. It opens the document through an unlocked-document
 * object, unlocks it when a password is given, reads its document info and rejects it if it is not
 * a valid PDF or is still encrypted. FromPage and ToPage select an inclusive page range. Every
 * accepted change replaces DocumentInfo with a copy whose PageCount is the size of that range,
 * which the join task then uses for page and progress counting. Out-of-range values are ignored
 * without an exception.
 */
using System;
using System.IO;
using System.Security;
using System.Diagnostics;
using Torderel.PDFToolsSDK.PDFException;
using Torderel.PDFToolsSDK.PDFException.Tracing;
using Torderel.PDFToolsSDK.PDFDocument.Business.Document;
using Torderel.PDFToolsSDK.PDFDocument.Business.Helper;
using Torderel.PDFToolsSDK.PDFDocument.Business.DocumentInfo;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Join
{
    /// <summary>
    /// A parameter for the <see cref="PDFDocument{TPDFJoinParameter}" />.
    /// </summary>
    [DebuggerDisplay("Source={UnlockedDocument.SourceFilenameDisplayName}, PageCount={DocumentInfo.PageCount}")]
    class JoinParameter : IPDFJoinParameter
    {
        /// <summary>
        /// Range bounds are 1-based and inclusive; they start at 1 and the full page count.
        /// </summary>
        private Int32 toPage;
        private Int32 fromPage;
        /// <summary>
        /// The whole document's page count; DocumentInfo.PageCount holds the chosen range's size.
        /// </summary>
        private Int32 pageCount;

        /// <summary>
        /// Gets or sets the start page from the input document which should be joined in the target document.
        /// </summary>
        /// <value>
        /// The page number.
        /// </value>
        public Int32 FromPage
        {
            get { return this.fromPage; }
            // Accepts 1 up to the document's last page.
            set
            {
                if (value <= 0 || value > this.pageCount)
                {
                    return;
                }
                this.fromPage = value;
                this.UpdatePageCount();
            }
        }

        /// <summary>
        /// Gets or sets the end page from the input document which should be joined in the target document.
        /// </summary>
        /// <value>
        /// The page number.
        /// </value>
        public Int32 ToPage
        {
            get { return this.toPage; }
            set
            {
                // -1 is always accepted and stored as is; UpdatePageCount passes it through
                // Validation.CheckForPageCountReplacement before computing the count.
                if (value == Validation.AllPages)
                {
                    this.toPage = value;
                    this.UpdatePageCount();
                    return;
                }
                // Values below FromPage or above the document's page count are ignored.
                if (value < this.fromPage || value > this.pageCount)
                {
                    return;
                }
                this.toPage = value;
                this.UpdatePageCount();
            }
        }

        /// <summary>
        /// Gets the document metadata.
        /// </summary>
        /// <value>
        /// The document info.
        /// </value>
        public IPDFDocumentInfo DocumentInfo { get; internal set; }

        /// <summary>
        /// Gets or sets the unlocked document which is used to get access to the datasteam of the document.
        /// </summary>
        /// <value>
        /// The unlocked document.
        /// </value>
        public IUnlockedDocument UnlockedDocument { get; set; }

        /// <summary>
        /// Gets or sets a user defined object which can be used within a callback method.
        /// </summary>
        /// <value>
        /// The tag.
        /// </value>
        public Object Tag { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="JoinParameter" /> class.
        /// </summary>
        /// <param name="filename">The filename of the PDF document with full path. The <b>filename</b> should not be <b>NULL</b> or <see cref="String.Empty" /> and not exceed 260 characters.
        /// </param>
        /// <param name="password">The password. The <paramref name="password" /> should be ordinary <b>NULL</b>.
        /// </param>
        /// <exception cref="PDFGeneralException">Thrown when errors occur while getting the document overview, i.e. file does not exist.</exception>
        /// <exception cref="PDFSecurityException">If the <paramref name="filename" /> is encrypted. Call the parameterless constructor in this case.</exception>
        /// <exception cref="PDFParseException">If the <paramref name="filename" /> is not a valid PDF.</exception>
        /// <exception cref="ArgumentNullException">If the <paramref name="filename" /> is <see langword="null" />.</exception>
        public JoinParameter(string filename, SecureString password)
        {
            Validation.FileNotExists(filename);
            this.UnlockedDocument = new UnlockedDocument(filename);
            // Without a password the document is taken as is; an encrypted file then fails in
            // SetDocumentInfo with PDFSecurityException.
            if (password != null)
            {
                this.UnlockedDocument.Unlock(password);
            }
            this.SetDocumentInfo();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="JoinParameter" /> class.
        /// </summary>
        /// <param name="stream">The PDF Document stream. The <paramref name="stream" /> should not be <b>NULL</b>.
        /// </param>
        /// <param name="password">The password. The <paramref name="password" /> should be ordinary <b>NULL</b>.
        /// </param>
        /// <exception cref="PDFGeneralException">Thrown when errors occur while getting the document overview, i.e. file does not exist.</exception>
        /// <exception cref="PDFSecurityException">If the <paramref name="stream" /> is encrypted. Call the parameterless constructor in this case.</exception>
        /// <exception cref="PDFParseException">If the <paramref name="stream" /> is not a valid PDF.</exception>
        /// <exception cref="ArgumentNullException">If the <paramref name="stream" /> is <see langword="null" />.</exception>
        public JoinParameter(Stream stream, SecureString password)
        {
            this.UnlockedDocument = new UnlockedDocument(stream);
            if (password != null)
            {
                this.UnlockedDocument.Unlock(password);
            }
            this.SetDocumentInfo();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="JoinParameter" /> class.
        /// </summary>
        /// <param name="unlockedDocument">An object which has been unlocked with the right password.</param>
        /// <exception cref="PDFSecurityException">Thrown when an error occurs while unlock the document or the security settings are not allowed.</exception>
        /// <exception cref="PDFParseException">Thrown when an error occurs parsing the PDF document.</exception>
        /// <exception cref="PDFGeneralException">Thrown when an error occurs while creating the empty PDF.</exception>
        /// <exception cref="ArgumentNullException">The <paramref name="unlockedDocument" /> is <see langword="null" />.</exception>
        public JoinParameter(IUnlockedDocument unlockedDocument)
        {
            this.UnlockedDocument = unlockedDocument;
            this.SetDocumentInfo();
        }

        /// <summary>
        /// Reads the info through the filename the unlocked document reports, and the stream and
        /// unlocked-document constructors use this path too. On failure the unlocked document is
        /// disposed before the exception is thrown, so a failed constructor leaves nothing open.
        /// </summary>
        private void SetDocumentInfo()
        {
            this.DocumentInfo = new TorderelPDFDocument().GetDocumentInfo(this.UnlockedDocument.GetFilename(false));
            if (!this.DocumentInfo.IsValidPDF)
            {
                this.UnlockedDocument.Dispose();
                throw new PDFParseException("The given file is not a PDF document.");
            }
            if (this.DocumentInfo.IsEncrypted)
            {
                this.UnlockedDocument.Dispose();
                throw new PDFSecurityException("Wrong password or wrong User/Owner open mode.");
            }
            // The fields are set directly, bypassing the setters' checks and the PageCount
            // rewrite, so DocumentInfo starts as the full document's info.
            this.fromPage = 1;
            this.toPage = this.pageCount = this.DocumentInfo.PageCount;
        }

        /// <summary>
        /// Computes the inclusive range size as ToPage minus (FromPage - 1) and wraps the previous
        /// info in PDFDocumentInfoDummy with that PageCount. Example: FromPage 3 and ToPage 7 give
        /// 7 - 2 = 5 pages.
        /// </summary>
        private void UpdatePageCount()
        {
            var destinationToPage = this.ToPage;
            Validation.CheckForPageCountReplacement(ref destinationToPage, this.pageCount);
            var fromPage = this.FromPage - 1;
            this.DocumentInfo = new PDFDocumentInfoDummy(this.DocumentInfo)
            {
                PageCount = destinationToPage - fromPage
            };
        }
    }
}
