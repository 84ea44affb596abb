/*
 * Checks the argument and state rules around printing that need no printed output: which printer
 * the settings and the DEVMODE start from, which printer names and page ranges are refused with
 * ArgumentOutOfRangeException, and that print-job calls made before StartPrintJob throw
 * ArgumentException. One test also reads the permissions of a ghostscript-encrypted PDF, renders a
 * last page and cancels a document being added to a print-file job.
 */
using System;
using System.Diagnostics;
using System.Drawing.Printing;
using Torderel.PDFToolsSDK.PDFDocument;
using Xunit;

namespace Torderel.Tests.PDFOutput
{
    /// <summary>The rules the SDK's printing rests on: the default printer (looked up through winspool), the printer
    /// name check and the order of a print job; and what a canceled print, the last page's image and a file's
    /// permissions report.</summary>
    public class PrintRulesTests
    {
        [Fact]
        public void GetDevModeGivesTheDefaultPrintersSettings()
        {
            using (IDevMode devMode = Factory.GetDevMode())
            {
                // new PrinterSettings() names the system default printer, so the DEVMODE must be
                // built for that printer.
                Assert.Equal(new PrinterSettings().PrinterName, devMode.DeviceName);
                Assert.NotNull(devMode.PaperSize);
                Assert.NotEqual(IntPtr.Zero, devMode.DevModePointer);
            }
        }

        [Fact]
        public void PrintSettingsTakeTheDefaultPrinterAndRefuseAnUnknownOne()
        {
            var output = Factory.Get<IPDFPrintJobOutput>();
            Assert.Equal(new PrinterSettings().PrinterName, output.PrinterName);
            // Both the job output and the plain print settings check the name when it is set, not
            // later when printing.
            Assert.Throws<ArgumentOutOfRangeException>(() => output.PrinterName = "NoSuchPrinter");
            Assert.Throws<ArgumentOutOfRangeException>(() => Factory.Get<IPDFPrint>().PrinterName = "NoSuchPrinter");
        }

        [Fact]
        public void UnknownPrinterCanceledJobLastPageImageAndUnsignedPermissionsComeOutRight()
        {
            Assert.Throws<ArgumentOutOfRangeException>(() => Factory.GetDevMode("NoSuchPrinter"));
            // ghostscript writes /P unsigned: 4294963396 is -3900 (printing allowed), read as ~(P + 3).
            string file = Output.TempFile(".pdf");
            using (Process gs = Process.Start("gs", "-q -dNOPAUSE -dBATCH -sDEVICE=pdfwrite -sOwnerPassword=owner -dPermissions=-3900"
                + " -dEncryptionR=3 -dKeyLength=128 -sOutputFile=" + file + " -c showpage"))
                gs.WaitForExit();
            using (var document = Factory.Get<ITorderelPDFDocument>())
            {
                Assert.True(document.Open(file));
                // ~(-3900 + 3) works out to 3896.
                Assert.Equal(~(-3900 + 3), document.DocumentInfo.Permissions);

                Assert.True(document.Open(Output.NewPdf(2)));
                // -1 as the page number picks the last page.
                Assert.True(document.SavePageAsImage(Output.TempFile(".png"), -1));

                var output = Factory.Get<IPDFPrintJobOutput>();
                output.PrintFilename = Output.TempFile(".pdf");
                Assert.True(document.StartPrintJob(output));
                // Subscribed after StartPrintJob, so the add below is canceled from its page
                // event: it returns false and counts no page as printed.
                document.PrintingPage += (sender, page, count) => document.CancelPrint();
                Assert.False(document.AddDocumentToPrintJob(Output.NewPdf(3), out int printed));
                Assert.Equal(0, printed);
                // A canceled add still leaves a job that EndPrintJob can close.
                Assert.True(document.EndPrintJob());
            }
        }

        [Fact]
        public void PageRangesMustLieInTheDocumentAndRunForwards()
        {
            using (var document = Factory.Get<ITorderelPDFDocument>())
            {
                Assert.True(document.Open(Output.NewPdf(3)));
                var settings = Factory.Get<IPDFPrint>();
                settings.PrintRange = PDFPrintRange.SomePages;
                settings.FromPage = 2;
                settings.ToPage = 4;
                // ToPage 4 lies past the last of three pages.
                Assert.Throws<ArgumentOutOfRangeException>(() => document.Print(settings));
                settings.ToPage = 1;
                // From 2 to 1 runs backwards, which Print refuses.
                Assert.Throws<ArgumentOutOfRangeException>(() => document.Print(settings));
                // Page 0 is refused: pages count from 1.
                Assert.Throws<ArgumentOutOfRangeException>(() => document.SavePagesAsTiff(Output.TempFile(".tif"), 0, 2));
            }
        }

        [Fact]
        public void APrintJobTakesNothingBeforeItStartsAndCannotEndUnstarted()
        {
            using (var document = Factory.Get<ITorderelPDFDocument>())
            {
                // On a document never opened and with no job started, each job call throws rather
                // than returning false.
                Assert.Throws<ArgumentException>(() => document.AddBlankPageToPrintJob());
                Assert.Throws<ArgumentException>(() => document.AddDocumentToPrintJob("any.pdf"));
                Assert.Throws<ArgumentException>(() => document.EndPrintJob());
                Assert.False(document.HasPrintJob);
            }
        }
    }
}
