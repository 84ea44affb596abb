/*
 * Converts a new PDF to PDF/A through the SDK document and checks the result by reopening it,
 * either with the SDK or with PdfSharp. The conversion raises OnProcessingPDFAPage once for each
 * page, and a handler on that event can stop it, so the tests check both the page numbers passed
 * and the effect of canceling.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Torderel.PDFToolsSDK.PDFDocument;
using Xunit;

namespace Torderel.Tests.PDFOutput
{
    /// <summary>Saving as PDF/A: the level the file states, no transparency in PDF/A-1, progress per page, cancel; taking
    /// the PDF/A attribute off.</summary>
    public class PdfATests
    {
        [Fact]
        public void SaveAsPDFAWritesAFileThatStatesTheLevelAndReportsEachPage()
        {
            string pdfa = Output.TempFile(".pdf");
            using (var document = Factory.Get<ITorderelPDFDocument>())
            {
                Assert.True(document.Open(Output.NewPdf(2)));
                var pages = new List<int>();
                document.OnProcessingPDFAPage += (sender, e) => pages.Add(e.PageNumber);

                // The handler above records each page number, 1-based, in the order the pages are
                // processed.
                Assert.Equal(PDFAConvertResult.Successful, document.SaveAsPDFA(pdfa, PDFAConvertOption.WithinConvertibleRange, PDFAConvertLevel.PDFA2b));
                Assert.Equal(new[] { 1, 2 }, pages);
            }
            using (var document = Factory.Get<ITorderelPDFDocument>())
            {
                // A fresh document reopens the written file, so the checks read what was stored,
                // not the state of the converting instance.
                Assert.True(document.Open(pdfa));
                Assert.Equal(PDFALevel.PDFA2b, document.DocumentInfo.PDFALevel);
                Assert.Equal(2, document.PageCount);

                Assert.True(document.RemovePDFAAttribute());
                // Save with no name writes back to the opened file, so the third document reads
                // the same file with the attribute gone.
                Assert.True(document.Save());
            }
            using (var document = Factory.Get<ITorderelPDFDocument>())
            {
                Assert.True(document.Open(pdfa));
                Assert.False(document.DocumentInfo.IsPDFA);
            }
        }

        [Fact]
        public void APDFA1FileHasNoTransparencyGroup()
        {
            string pdfa = Output.TempFile(".pdf");
            using (var document = Factory.Get<ITorderelPDFDocument>())
            {
                Assert.True(document.Open(Output.NewPdf(2)));
                Assert.Equal(PDFAConvertResult.Successful, document.SaveAsPDFA(pdfa, PDFAConvertOption.WithinConvertibleRange, PDFAConvertLevel.PDFA1b));
            }
            // PdfSharp in Import mode reads the page dictionaries directly; a /Group entry on any
            // page would be a transparency group.
            using (PdfDocument file = PdfReader.Open(pdfa, PdfDocumentOpenMode.Import))
                Assert.All(file.Pages.Cast<PdfPage>(), page => Assert.False(page.Elements.ContainsKey("/Group")));
        }

        [Fact]
        public void CancelProcessingStopsThePDFAConversionWithoutAFile()
        {
            string pdfa = Output.TempFile(".pdf");
            using (var document = Factory.Get<ITorderelPDFDocument>())
            {
                Assert.True(document.Open(Output.NewPdf(3)));
                // Cancels from inside the first page event, so the conversion stops before a file
                // is written.
                document.OnProcessingPDFAPage += (sender, e) => document.CancelProcessing();

                Assert.Equal(PDFAConvertResult.WasCanceledByUser, document.SaveAsPDFA(pdfa, PDFAConvertOption.WithinConvertibleRange));
                Assert.False(File.Exists(pdfa));
            }
        }
    }
}
