/*
 * Defines the viewer's option enums. ZoomLevel holds sentinels that share a float with real
 * magnifications, and ToolBarButton is a flags set of buttons grouped by bit range. The rest cover
 * page layout, copy, selection and print job naming. Composite ToolBarButton members are ORs of
 * single-bit members, which C# lets an enum reference before they are declared.
 */
using System; // for Flags attribute

namespace Torderel.PDFToolsSDK.PDFViewer
{
    /// <summary>
    /// Negative, unlike the 0 to 10 factors the zoom track bar yields, so the zoom editor can
    /// compare its float against them exactly.
    /// </summary>
    public enum ZoomLevel
    {
        FitWidth = -1,
        FitHeight = -2
    }

    //
    // connected controls
    //

    [Flags]
    internal enum ToolBarButton
    {
        All = 0x000000000,
        /// <summary>
        /// Main is 0x1 | 0x2 | 0x4 = 0x7. Likewise, Edit is 0xE0, Zoom is 0x1FC00, Page is 0xF00000
        /// and Search is 0xE000000.
        /// </summary>
        Main = Open | Save | Print,
        Open = 0x000000001,
        Save = 0x000000002,
        Print = 0x000000004,
        Edit = Copy | Cursor | Text,
        Copy = 0x000000020,
        Cursor = 0x000000040,
        Text = 0x000000080,
        Zoom = Navigator | ZoomOut | ZoomIn | Percentage100 | FitPage | FitWidth | MarqueeZoom,
        Navigator = 0x000000400,
        ZoomOut = 0x000000800,
        ZoomIn = 0x000001000,
        Percentage100 = 0x000002000,
        FitPage = 0x000004000,
        FitWidth = 0x000008000,
        MarqueeZoom = 0x000010000,
        Page = FirstPage | PreviousPage | NextPage | LastPage,
        FirstPage = 0x000100000,
        PreviousPage = 0x000200000,
        NextPage = 0x000400000,
        LastPage = 0x000800000,
        Search = SearchOption | FindPrevious | FindNext,
        SearchOption = 0x002000000,
        FindPrevious = 0x004000000,
        FindNext = 0x008000000
    }

    public enum PageDisplayMode 
    {
        NoPageLayout = 0,
        SinglePage = 1,
        TwoPages = 2,
        SinglePageContinous = 3,
        TwoPagesContinous = 4,
        TwoPagesCover = 5,
        TwoPagesContinousCover = 6
    }

    public enum CopyMode
    {
        Text = 0,
        RichText = 1,
        TextAndRichText = 2
    }

    public enum SelectionMode 
    {
        Normal = 0,
        Text = 1,
        Marquee = 3
    }

    public enum PrintJobNameValue 
    {
        Property = 0,
        FilenameWithoutExtension = 1
    }
}
