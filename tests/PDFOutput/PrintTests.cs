/*
 * Prints new PDFs through the SDK to the CUPS PDF printer and counts the pages that arrive, either
 * in the printer's output folder under a unique job name or in a print file. Output.PrintedPages
 * polls until the expected count appears, so a lost page shows as a smaller number after the wait.
 * The PrintingPage event reports progress page by page, and one test cancels from it.
 */
using System.Collections.Generic;
using Torderel.PDFToolsSDK.PDFDocument;
using Xunit;

namespace Torderel.Tests.PDFOutput
{
    /// <summary>Printing through the SDK to the CUPS PDF printer.</summary>
    public class PrintTests
    {
        [Fact]
        public void PrintSendsTheChosenPagesToThePrinterPageByPage()
        {
            using (var document = Factory.Get<ITorderelPDFDocument>())
            {
                Assert.True(document.Open(Output.NewPdf(3)));
                var settings = Factory.Get<IPDFPrint>();
                settings.JobName = Output.JobName();
                settings.PrintRange = PDFPrintRange.SomePages;
                settings.FromPage = 2;
                settings.ToPage = 3;
                var pages = new List<int>();
                // Packs both event arguments into one number, page * 10 + count, so 12 means page
                // 1 of 2.
                document.PrintingPage += (sender, page, count) => pages.Add(page * 10 + count);

                Assert.True(document.Print(settings));

                // Pages 2 and 3 arrive as 1 and 2 of 2: the event counts within the printed range,
                // not by document page.
                Assert.Equal(new[] { 12, 22 }, pages);
                Assert.Equal(2, Output.PrintedPages(settings.JobName, 2));
            }
        }

        [Fact]
        public void PrintTakesTheCopiesOfItsDevMode()
        {
            using (var document = Factory.Get<ITorderelPDFDocument>())
            using (IDevMode devMode = Factory.GetDevMode())
            {
                Assert.True(document.Open(Output.NewPdf(3)));
                // Two copies of three pages make the six pages expected below; UseDevMode makes
                // Print take its settings from this DEVMODE pointer.
                devMode.Copies = 2;
                var settings = Factory.Get<IPDFPrint>();
                settings.JobName = Output.JobName();
                settings.DevMode = devMode.DevModePointer;
                settings.UseDevMode = true;

                Assert.True(document.Print(settings));

                Assert.Equal(6, Output.PrintedPages(settings.JobName, 6));
            }
        }

        [Fact]
        public void APrintJobPrintsItsDocumentsAndBlankPagesAsOneCupsJob()
        {
            using (var document = Factory.Get<ITorderelPDFDocument>())
            {
                var output = Factory.Get<IPDFPrintJobOutput>();
                output.JobName = Output.JobName();
                var firstPage = Factory.Get<IPDFPrintJob>();
                firstPage.PrintRange = PDFPrintRange.SomePages;
                firstPage.FromPage = 1;
                // Limits only the first added document to its page 1; the later adds pass no
                // IPDFPrintJob and print whole.
                firstPage.ToPage = 1;

                Assert.True(document.StartPrintJob(output));
                Assert.True(document.AddDocumentToPrintJob(Output.NewPdf(2), out int printed, firstPage));
                document.PrintAutoMatchPaper = true;
                Assert.True(document.AddDocumentToPrintJob(Output.NewPdf(3)));
                Assert.True(document.AddBlankPageToPrintJob());
                Assert.True(document.EndPrintJob());

                Assert.Equal(1, printed);
                // One page of the first document, three of the second and one blank page make 5,
                // and they arrive as a single file, that is one CUPS job.
                Assert.Equal(5, Output.PrintedPages(output.JobName, 5));
                Assert.Single(Output.PrintedFiles(output.JobName));
            }
        }

        [Fact]
        public void APrintJobIntoAPrintFileCollectsAllItsPages()
        {
            using (var document = Factory.Get<ITorderelPDFDocument>())
            {
                var output = Factory.Get<IPDFPrintJobOutput>();
                output.PrintFilename = Output.TempFile(".pdf");

                Assert.True(document.StartPrintJob(output));
                Assert.True(document.AddDocumentToPrintJob(Output.NewPdf(2)));
                Assert.True(document.AddBlankPageToPrintJob());
                Assert.True(document.AddDocumentToPrintJob(Output.NewPdf(3)));
                Assert.True(document.EndPrintJob());

                // 2 + 1 blank + 3 = 6 pages, counted by pdfinfo; the print file is read directly,
                // with no polling.
                Assert.Equal(6, Output.Pages(output.PrintFilename));
            }
        }

        [Fact]
        public void CancelPrintStopsThePrint()
        {
            using (var document = Factory.Get<ITorderelPDFDocument>())
            {
                Assert.True(document.Open(Output.NewPdf(3)));
                var pages = 0;
                // Cancels at the first page, so the handler runs once and Print returns false.
                document.PrintingPage += (sender, page, count) => { pages++; document.CancelPrint(); };

                Assert.False(document.Print(Factory.Get<IPDFPrint>()));
                Assert.Equal(1, pages);
            }
        }
    }
}
