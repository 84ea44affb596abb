/*
 * Renders pages of a new PDF to image files through the SDK document and reads them back with
 * System.Drawing: one PNG at a zoom factor, and one TIFF with a frame for each page of a range.
 */
using System.Drawing;
using System.Drawing.Imaging;
using Torderel.PDFToolsSDK.PDFDocument;
using Xunit;

namespace Torderel.Tests.PDFOutput
{
    /// <summary>Pages as image files.</summary>
    public class ImageTests
    {
        [Fact]
        public void SavePageAsImageWritesThePageAtItsZoom()
        {
            string png = Output.TempFile(".png");
            using (var document = Factory.Get<ITorderelPDFDocument>())
            {
                Assert.True(document.Open(Output.NewPdf(2)));
                // Page 2 at zoom 0.5; the height check below allows one pixel either side of 421.
                Assert.True(document.SavePageAsImage(png, 2, 0.5f));
            }
            using (var image = Image.FromFile(png))
                Assert.InRange(image.Height, 420, 422);
        }

        [Fact]
        public void SavePagesAsTiffWritesOneFrameAPage()
        {
            string tiff = Output.TempFile(".tif");
            using (var document = Factory.Get<ITorderelPDFDocument>())
            {
                Assert.True(document.Open(Output.NewPdf(4)));
                // From page 2 to -1 of a four-page file: -1 runs to the last page, so pages 2, 3
                // and 4 give three frames.
                Assert.True(document.SavePagesAsTiff(tiff, 2, -1));
            }
            using (var image = Image.FromFile(tiff))
                Assert.Equal(3, image.GetFrameCount(FrameDimension.Page));
        }
    }
}
