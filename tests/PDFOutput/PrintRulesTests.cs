using System;
using System.Drawing.Printing;
using Torderel.PDFToolsSDK.PDFDocument;
using Xunit;

namespace Torderel.Tests.PDFOutput
{
    /// <summary>The rules the SDK's printing rests on: the default printer (looked up through winspool), the printer
    /// name check and the order of a print job.</summary>
    public class PrintRulesTests
    {
        [Fact]
        public void GetDevModeGivesTheDefaultPrintersSettings()
        {
            using (IDevMode devMode = Factory.GetDevMode())
            {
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
            Assert.Throws<ArgumentOutOfRangeException>(() => output.PrinterName = "NoSuchPrinter");
            Assert.Throws<ArgumentOutOfRangeException>(() => Factory.Get<IPDFPrint>().PrinterName = "NoSuchPrinter");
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
                Assert.Throws<ArgumentOutOfRangeException>(() => document.Print(settings));
                settings.ToPage = 1;
                Assert.Throws<ArgumentOutOfRangeException>(() => document.Print(settings));
                Assert.Throws<ArgumentOutOfRangeException>(() => document.SavePagesAsTiff(Output.TempFile(".tif"), 0, 2));
            }
        }

        [Fact]
        public void APrintJobTakesNothingBeforeItStartsAndCannotEndUnstarted()
        {
            using (var document = Factory.Get<ITorderelPDFDocument>())
            {
                Assert.Throws<ArgumentException>(() => document.AddBlankPageToPrintJob());
                Assert.Throws<ArgumentException>(() => document.AddDocumentToPrintJob("any.pdf"));
                Assert.Throws<ArgumentException>(() => document.EndPrintJob());
                Assert.False(document.HasPrintJob);
            }
        }
    }
}
