/*
 * Document info held in plain settable properties: a copy of another IPDFDocumentInfo (which may be
 * disposed afterwards) or the facts of a document just created. The edits of TorderelPDFDocument and
 * JoinParameter patch single values (PageCount, IsPDFA, IsEncrypted, Permissions) in place.
 */
using System;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.DocumentInfo
{
    internal sealed class PDFDocumentInfoDummy : IPDFDocumentInfo, IFactoryInterface
    {
        public PDFDocumentInfoDummy()
        {
            IsValidPDF = true;
            DocumentInfoError = PDFDocumentInfoError.None;
            PDFALevel = PDFALevel.None;
            EncryptionType = EncryptionType.NoSecurity;
        }

        public PDFDocumentInfoDummy(IPDFDocumentInfo info)
        {
            IsValidPDF = info.IsValidPDF;
            DocumentInfoError = info.DocumentInfoError;
            if (!IsValidPDF)
                return;
            IsEncrypted = info.IsEncrypted;
            IsPDFA = info.IsPDFA;
            PageCount = info.PageCount;
            PDFVersion = info.PDFVersion;
            Permissions = info.Permissions;
            IsSigned = info.IsSigned;
            PDFALevel = info.PDFALevel;
            EncryptionType = info.EncryptionType;
        }

        public bool IsEncrypted { get; set; }

        public bool IsPDFA { get; set; }

        public bool IsValidPDF { get; set; }

        public int PageCount { get; set; }

        public Version PDFVersion { get; set; }

        public int Permissions { get; set; }

        public bool IsSigned { get; set; }

        public PDFDocumentInfoError DocumentInfoError { get; set; }

        public PDFALevel PDFALevel { get; set; }

        public EncryptionType EncryptionType { get; set; }
    }
}
