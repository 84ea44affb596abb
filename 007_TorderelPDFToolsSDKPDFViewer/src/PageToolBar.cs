/*
 * Page toolbar: flag 8 in the toolbar sum, five tiles so a custom image is 80 by 16, default image
 * page.bmp.
 */
namespace Torderel.PDFToolsSDK.PDFViewer
{
    public sealed class PageToolBar : ToolBar
    {
        internal override int Value
        {
            get { return 8; }
        }

        internal override string Name
        {
            get { return "Page"; }
        }

        internal override int ButtonTiles
        {
            get { return 5; }
        }

        internal override string DefaultButtonImageFilename
        {
            get { return "page.bmp"; }
        }
    }
}
