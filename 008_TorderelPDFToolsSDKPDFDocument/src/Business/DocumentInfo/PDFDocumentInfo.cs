/*
 * Reports facts about a PDF file by asking two readers opened on the same path: PDFDocument
 * supplies the permissions, and SybeNoInfo supplies page count, PDF/A level, version, encryption
 * and signature data. The constructor creates both readers together. The file counts as valid only
 * when both readers report the same error value and that value is None. Every fact getter checks
 * validity first and throws InvalidOperationException otherwise, so callers should test IsValidPDF
 * before reading any fact.
 */
using System;
using System.Diagnostics;
using Torderel.PDFToolsSDK.PDFException.Tracing;
using AxNordaRio;
using System.Windows.Forms;
using Torderel.PDFToolsSDK.PDFException;
using Torderel.PDFToolsSDK.PDFDocument.Business.Helper;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.DocumentInfo
{
    [DebuggerDisplay("IsValidPDF = {IsValidPDF}, PageCount = {PageCount}, IsPDFA = {IsPDFA}, PDFVersion = {PDFVersion}")]
    internal sealed class PDFDocumentInfo : IDisposable, IPDFDocumentInfo, IFactoryInterface
    {
        /// <summary>
        /// Used only for Permissions; stays null when the file was not found at construction.
        /// </summary>
        private PDFDocument pdfDocument;

        /// <summary>
        /// Source of every fact except Permissions; it is null exactly when pdfDocument is null.
        /// </summary>
        private SybeNoInfo pdfInfo;

        /// <summary>
        /// Set on the first Dispose call so that later calls do nothing.
        /// </summary>
        private bool disposed = false;

        public PDFDocumentInfo(string fileName)
        {
            using (Tracer.TraceMethod("PDFDocumentInfo(string fileName)", fileName))
            {
                // When the file is missing, both fields stay null, DocumentInfoError reports
                // Unknown and every fact getter throws.
                if(TempPathAndFile.FileExists(fileName))
                {
                    this.pdfDocument = new PDFDocument(fileName);
                    this.pdfInfo = new SybeNoInfo(fileName);
                }
            }
        }

        #region IPDFDocumentInfo Members

        public int PageCount
        {
            get
            {
                if (!this.IsValidPDF)
                {
                    throw new InvalidOperationException();
                }
                return this.pdfInfo.PageCount;
            }
        }

        public bool IsValidPDF
        {
            // Recomputed on each read by querying both readers, so every guarded getter pays for
            // two error lookups.
            get { return (this.DocumentInfoError == PDFDocumentInfoError.None); }
        }

        public bool IsPDFA
        {
            get
            {
                if (!this.IsValidPDF)
                {
                    throw new InvalidOperationException();
                }
                return this.pdfInfo.IsPDFA;
            }
        }

        public bool IsEncrypted
        {
            get
            {
                if (!this.IsValidPDF)
                {
                    throw new InvalidOperationException();
                }
                return this.pdfInfo.IsEncrypted;
            }
        }

        public Version PDFVersion
        {
            get
            {
                if (!this.IsValidPDF)
                {
                    throw new InvalidOperationException();
                }
                return this.pdfInfo.PDFVersion;
            }
        }

        public int Permissions
        {
            get
            {
                if (!this.IsValidPDF)
                {
                    throw new InvalidOperationException();
                }
                return this.pdfDocument.Permissions;
            }
        }

        public bool IsSigned
        {
            get
            {
                if (!this.IsValidPDF)
                {
                    throw new InvalidOperationException();
                }
                return this.pdfInfo.HasSignature;
            }
        }

        public PDFDocumentInfoError DocumentInfoError
        {
            get
            {
                // Covers the missing-file case from the constructor.
                if (pdfDocument == null || pdfInfo == null)
                    return PDFDocumentInfoError.Unknown;
                PDFDocumentInfoError errPDFDocument = pdfDocument.DocumentInfoError;
                PDFDocumentInfoError errPDFInfo = pdfInfo.DocumentInfoError;
                // Both readers must agree. For example, if PDFDocument reports None and SybeNoInfo
                // reports a different value, the result is Unknown and IsValidPDF is false, even
                // though one reader accepted the file.
                if (errPDFDocument == errPDFInfo)
                    return errPDFInfo;
                else
                    return PDFDocumentInfoError.Unknown;
            }
        }

        public PDFALevel PDFALevel
        {
            get
            {
                if (!this.IsValidPDF)
                {
                    throw new InvalidOperationException();
                }
                return this.pdfInfo.PDFALevel;
            }
        }

        public EncryptionType EncryptionType
        {
            get 
            {
                if (!this.IsValidPDF)
                {
                    throw new InvalidOperationException();
                }
                return this.pdfInfo.EncryptionType;
            }
        }

        #endregion

        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                // Only Dispose() calls this method, and it always passes true, so the reader is
                // released on that path.
                if (disposing)
                {
                    // pdfDocument is null when the constructor skipped opening a missing file.
                    if (pdfDocument != null)
                        this.pdfDocument.Dispose();
                }
                this.disposed = true;
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
