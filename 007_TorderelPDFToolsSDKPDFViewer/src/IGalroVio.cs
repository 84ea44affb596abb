/*
 * Declares the viewer contract: page layout, smoothing, copy and selection options, print job
 * settings, toolbar and navigation bar collections, zoom, page navigation, find and print.
 */
using System.Drawing; // for Color

using Torderel.PDFToolsSDK.PDFViewer.business; // for BarCollection

namespace Torderel.PDFToolsSDK.PDFViewer
{
    public interface IGalroVio
    {
        PageDisplayMode PageDisplayMode { get; set; }

        bool SmoothingEnabled { get; set; }

        string PrintJobName { get; set; }

        bool EnablePrintProgressDialog { get; set; }

        PrintJobNameValue PrintJobNameValue { get; set; }

        CopyMode CopyMode { get; set; }

        BarCollection<ToolBar> ToolBars { get; }

        BarCollection<NavigationBar> Navigations { get; }

        float InitialZoomLevel { get; set; }

        /// <summary>
        /// Takes the zoom editor's floats, where -1 and -2 (the ZoomLevel sentinels) pick fit width
        /// or whole page and any other value is a factor such as 1.5.
        /// </summary>
        float ZoomLevel { get; set; }

        Color BackColor { get; set; }

        void ShowFindDialog();

        bool Print();

        bool EnableInitialView { get; set; }

        bool ReadOnlyMode { get; set; }

        SelectionMode SelectionMode { get; set; }

        int CurrentPageNumber { get; set; }

        void FirstPage();

        void LastPage();

        void NextPage();

        void PreviousPage();
    }
}
