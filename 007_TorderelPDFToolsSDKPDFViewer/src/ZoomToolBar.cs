/*
 * Zoom toolbar: flag 4 in the toolbar sum, five tiles so a custom image is 80 by 16, default image
 * zoom.bmp.
 */
namespace Torderel.PDFToolsSDK.PDFViewer
{
    public sealed class ZoomToolBar : ToolBar
    {
        internal override int Value
        {
            get { return 4; }
        }

        internal override string Name
        {
            get { return "Zoom"; }
        }

        internal override int ButtonTiles
        {
            get { return 5; }
        }

        internal override string DefaultButtonImageFilename
        {
            get { return "zoom.bmp"; }
        }
    }
}
