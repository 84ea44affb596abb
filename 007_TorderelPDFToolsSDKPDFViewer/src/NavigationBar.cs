/*
 * Abstract base for navigation panes. ToString yields the pane's Name, and each subclass supplies
 * its flag value.
 */
namespace Torderel.PDFToolsSDK.PDFViewer
{
    public abstract class NavigationBar : BarBase
    {
        protected NavigationBar() : base() { }
        public const int ViewNavigatorValueEnabled = 1;
        public const int ViewNavigatorValueDisabled = 0;

        public override string ToString()
        {
            return this.Name;
        }
    }
}
