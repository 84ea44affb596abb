/*
 * Annotations pane, with flag value 4 in the navigator mode sum sent to the control.
 */
namespace Torderel.PDFToolsSDK.PDFViewer
{
    public sealed class AnnotationsNavigationBar : NavigationBar
    {
        internal override int Value
        {
            get { return 4; }
        }

        internal override string Name
        {
            get { return "Annotations"; }
        }
    }
}
