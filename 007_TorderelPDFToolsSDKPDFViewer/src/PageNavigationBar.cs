/*
 * Page pane, with flag value 2 in the navigator mode sum sent to the control.
 */
namespace Torderel.PDFToolsSDK.PDFViewer
{
    public sealed class PageNavigationBar : NavigationBar
    {
        internal override int Value
        {
            get { return 2; }
        }

        internal override string Name
        {
            get { return "Page"; }
        }
    }
}
