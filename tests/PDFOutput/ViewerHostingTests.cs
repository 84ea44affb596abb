/*
 * Shows the SDK document inside a GalroVio viewer on a shown Form and checks which control the
 * document works through. GetOcx returns the document's own control before Attach and the viewer's
 * ActiveX control after it; page count, printing and PrintingPage then go through that control
 * until Detach restores the first one. A second test changes the document after attaching and
 * checks that the viewer paints and prints the changed pages.
 */
using System.Drawing;
using System.Windows.Forms;
using NordaRio;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using Torderel.PDFToolsSDK.PDFDocument;
using Torderel.PDFToolsSDK.PDFViewer.business;
using Xunit;

namespace Torderel.Tests.PDFOutput
{
    /// <summary>A document shown in the viewer: Attach moves it onto the viewer's control, whose
    /// events the document then hands on, Detach back.</summary>
    [Collection("Viewer")]
    public class ViewerHostingTests
    {
        [Fact]
        public void AttachMovesTheOpenDocumentToTheViewerAndDetachBack()
        {
            using (var form = new Form())
            using (var document = Factory.Get<ITorderelPDFDocument>())
            {
                var viewer = new GalroVio { Dock = DockStyle.Fill };
                form.Controls.Add(viewer);
                form.Show();
                Assert.True(document.Open(Output.NewPdf(3)));
                // Kept to compare with after Detach.
                object own = document.GetOcx();

                Assert.True(document.Attach(viewer));

                var shown = (IGalmeZoControl)document.GetOcx();
                // The viewer's AxHost wraps the very object the document now returns.
                Assert.Same(((AxHost)((IPDFViewerInternal)viewer).AxPdfControl).GetOcx(), shown);
                Assert.True(document.IsAttached);
                Assert.Equal(3, shown.NumberOfPages);
                Assert.Equal(3, document.PageCount);
                var printed = 0;
                document.PrintingPage += (sender, page, count) => printed++;
                var settings = Factory.Get<IPDFPrint>();
                settings.PrintFilename = Output.TempFile(".pdf");
                Assert.True(document.Print(settings));
                // Printing to a file while attached still raises the document's PrintingPage for
                // each of the three pages.
                Assert.Equal(3, printed);

                Assert.True(document.Detach());

                Assert.Same(own, document.GetOcx());
                Assert.False(document.IsAttached);
                Assert.Equal(3, ((IGalmeZoControl)own).NumberOfPages);
            }
        }

        [Fact]
        public void TheViewerPaintsAndPrintsTheDocumentAsItIsNow()
        {
            string file = Output.TempFile(".pdf");
            using (var pdf = new PdfDocument())
            {
                pdf.AddPage();
                // Page 2 gets a black rectangle larger than the page, so the whole page is black;
                // pages 1 and 3 stay blank.
                using (XGraphics graphics = XGraphics.FromPdfPage(pdf.AddPage()))
                    graphics.DrawRectangle(XBrushes.Black, 0, 0, 1000, 1000);
                pdf.AddPage();
                pdf.Save(file);
            }
            using (var form = new Form())
            using (var document = Factory.Get<ITorderelPDFDocument>())
            {
                var viewer = new GalroVio { Dock = DockStyle.Fill };
                form.Controls.Add(viewer);
                form.Show();
                // Attach comes before Open here, so the file opens straight into the viewer's
                // control.
                Assert.True(document.Attach(viewer) && document.Open(file));

                Assert.True(document.RemovePage(1));

                // The page shown is the black one; Control's DrawToBitmap paints (Mono's AxHost has none).
                Control shown = ((IPDFViewerInternal)viewer).AxPdfControl;
                using (var painted = new Bitmap(shown.Width, shown.Height))
                {
                    shown.DrawToBitmap(painted, shown.ClientRectangle);
                    Assert.Equal(Color.Black.ToArgb(), painted.GetPixel(shown.Width / 2, shown.Height / 2).ToArgb());
                }
                string job = Output.JobName();
                viewer.PdfControl.PrintJobName = job;
                Assert.True(viewer.PdfControl.Print());
                // The viewer prints the two pages left after the removal, not the three still in
                // the file on disk.
                Assert.Equal(2, Output.PrintedPages(job, 2));
            }
        }
    }
}
