/*
 * Edit toolbar: flag 2 in the toolbar sum, two tiles so a custom image is 32 by 16, default image
 * edit.bmp.
 */
namespace Torderel.PDFToolsSDK.PDFViewer
{
    public sealed class EditToolBar : ToolBar
    {
        internal override int Value
        {
            get { return 2; }
        }

        internal override string Name
        {
            get { return "Edit"; }
        }

        internal override int ButtonTiles
        {
            get { return 2; }
        }

        internal override string DefaultButtonImageFilename
        {
            get { return "edit.bmp"; }
        }
    }
}
