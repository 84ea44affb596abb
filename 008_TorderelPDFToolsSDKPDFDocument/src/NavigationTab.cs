/*
 * The navigation panel tab to select; None is 0 and selects no tab.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
    public enum NavigationTab
    {
        None,
        Bookmarks,
        Thumbnail,
        Attachments,
    }
}
