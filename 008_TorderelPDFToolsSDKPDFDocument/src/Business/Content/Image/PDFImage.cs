using System.Drawing;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Content.Image
{
    /// <summary>
    /// A Watermarkobject which is embedded in the pdf.
    /// </summary>
    internal class PDFImage : ContentBase, IPDFImage
    {
        // Base-Class provides all needed properties (ContentBase)

        public Bitmap Image { get; internal set; }
    }
}
