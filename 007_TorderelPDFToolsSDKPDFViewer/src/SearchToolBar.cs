/*
 * Search toolbar: flag 16 in the toolbar sum, four tiles so a custom image is 64 by 16, default
 * image find.bmp.
 */
namespace Torderel.PDFToolsSDK.PDFViewer
{
    public sealed class SearchToolBar : ToolBar
    {
        internal override int Value
        {
            get { return 16; }
        }

        internal override string Name
        {
            get { return "Search"; }
        }

        internal override int ButtonTiles
        {
            get { return 4; }
        }

        internal override string DefaultButtonImageFilename
        {
            get { return "find.bmp"; }
        }
    }
}
