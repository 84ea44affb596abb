/*
 * Bookmark pane, with flag value 1 in the navigator mode sum built by BarCollection.ValueSum.
 */
namespace Torderel.PDFToolsSDK.PDFViewer
{
    public sealed class BookmarkNavigationBar : NavigationBar
    {
        internal override int Value
        {
            get { return 1; }
        }

        internal override string Name
        {
            get { return "Bookmark"; }
        }
    }
}
