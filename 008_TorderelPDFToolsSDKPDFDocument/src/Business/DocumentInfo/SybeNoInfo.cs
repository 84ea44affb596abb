/*
 * The second reader behind PDFDocumentInfo (the maker's PDF info reader is not on this machine): reads a
 * PDF file with PDFsharp for its page count, version, encryption, PDF/A level and signatures. A file
 * that needs a password to be read counts as a valid, encrypted PDF; its page count (not encrypted in the
 * file) is then taken from the page tree by the SDK's own parser.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.DocumentInfo
{
    internal sealed class SybeNoInfo
    {
        public SybeNoInfo(string fileName)
        {
            DocumentInfoError = PDFDocumentInfoError.Unknown;
            EncryptionType = EncryptionType.Unknown;
            PDFALevel = PDFALevel.Error;
            try
            {
                var header = new byte[1024];
                int length;
                using (var file = File.OpenRead(fileName))
                    length = file.Read(header, 0, header.Length);
                var version = Regex.Match(Encoding.ASCII.GetString(header, 0, length), @"%PDF-(\d+)\.(\d+)");
                if (!version.Success)
                    return;
                PDFVersion = new Version(int.Parse(version.Groups[1].Value), int.Parse(version.Groups[2].Value));

                PdfDocument document;
                try
                {
                    document = PdfReader.Open(fileName, PdfDocumentOpenMode.InformationOnly);
                }
                catch (PdfReaderException) when (IsStandardEncrypted(fileName))
                {
                    IsEncrypted = true;
                    using (var raw = new PDFDocument(fileName))
                        PageCount = raw.PdfNumPages;
                    EncryptionType = EncryptionType.SecuredWithPassword;
                    PDFALevel = PDFALevel.None;
                    DocumentInfoError = PDFDocumentInfoError.None;
                    return;
                }
                using (document)
                {
                    PageCount = document.PageCount;
                    IsEncrypted = document.SecuritySettings.IsEncrypted;
                    EncryptionType = IsEncrypted ? EncryptionType.SecuredWithPassword : EncryptionType.NoSecurity;
                    var acroForm = document.Internals.Catalog.Elements.GetDictionary("/AcroForm");
                    HasSignature = acroForm != null && (acroForm.Elements.GetInteger("/SigFlags") & 1) != 0;
                    PDFALevel = ReadPDFALevel(document.Internals.Catalog.Elements.GetDictionary("/Metadata"));
                    IsPDFA = PDFALevel != PDFALevel.None;
                }
                DocumentInfoError = PDFDocumentInfoError.None;
            }
            catch (Exception)
            {
                // Not a readable PDF: DocumentInfoError stays Unknown.
            }
        }

        public int PageCount { get; private set; }

        public bool IsPDFA { get; private set; }

        public bool IsEncrypted { get; private set; }

        public Version PDFVersion { get; private set; }

        public bool HasSignature { get; private set; }

        public PDFDocumentInfoError DocumentInfoError { get; private set; }

        public PDFALevel PDFALevel { get; private set; }

        public EncryptionType EncryptionType { get; private set; }

        private static bool IsStandardEncrypted(string fileName)
        {
            return Regex.IsMatch(Encoding.ASCII.GetString(File.ReadAllBytes(fileName)), @"/Filter\s*/Standard");
        }

        /// <summary>The PDF/A part and conformance that the XMP metadata declares (pdfaid:part, pdfaid:conformance).</summary>
        private static PDFALevel ReadPDFALevel(PdfDictionary metadata)
        {
            var xmp = metadata?.Stream?.Value;
            if (xmp == null)
                return PDFALevel.None;
            var text = Encoding.UTF8.GetString(xmp);
            var part = Regex.Match(text, @"pdfaid:part(?:=""|>)\s*(\d)");
            if (!part.Success)
                return PDFALevel.None;
            var conformance = Regex.Match(text, @"pdfaid:conformance(?:=""|>)\s*([ABUabu])");
            PDFALevel level;
            return conformance.Success && Enum.TryParse("PDFA" + part.Groups[1].Value + conformance.Groups[1].Value.ToLowerInvariant(), out level)
                ? level : PDFALevel.UnknownPDFA;
        }
    }
}
