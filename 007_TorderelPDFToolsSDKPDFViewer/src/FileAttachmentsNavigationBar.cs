/*
 * File attachments pane, with flag value 8 in the navigator mode sum sent to the control.
 */
namespace Torderel.PDFToolsSDK.PDFViewer
{
    public sealed class FileAttachmentsNavigationBar : NavigationBar
    {
        internal override int Value
        {
            get { return 8; }
        }

        internal override string Name
        {
            get { return "File Attachments"; }
        }
    }
}
