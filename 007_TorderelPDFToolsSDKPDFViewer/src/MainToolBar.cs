/*
 * Main toolbar: flag 1 in the toolbar sum, one tile so a custom image is 16 by 16, default image
 * main.bmp.
 */
namespace Torderel.PDFToolsSDK.PDFViewer
{
    public sealed class MainToolBar : ToolBar
    {
        internal override int Value
        {
            get { return 1; }
        }

        internal override string Name
        {
            get { return "Main"; }
        }

        internal override int ButtonTiles
        {
            get { return 1; }
        }

        internal override string DefaultButtonImageFilename
        {
            get { return "main.bmp"; }
        }
    }
}
