// Example host of the viewer control GalroVio (007): a Form with the viewer docked, all toolbars, the bookmark
// and page panes, fit width, two pages side by side, read-only. Given a PDF file, the control shows it.
using System;
using System.Windows.Forms;
using Torderel.PDFToolsSDK.PDFViewer;
using Torderel.PDFToolsSDK.PDFViewer.business;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        var viewer = new GalroVio { Dock = DockStyle.Fill };
        var form = new Form { Text = "GalroVio", Width = 900, Height = 700 };
        form.Controls.Add(viewer);

        IGalroVio settings = viewer.PdfControl;
        settings.ToolBars.Add(new MainToolBar());
        settings.ToolBars.Add(new EditToolBar());
        settings.ToolBars.Add(new ZoomToolBar());
        settings.ToolBars.Add(new PageToolBar());
        settings.ToolBars.Add(new SearchToolBar());
        settings.Navigations.Add(new BookmarkNavigationBar());
        settings.Navigations.Add(new PageNavigationBar());
        settings.ZoomLevel = (float)ZoomLevel.FitWidth;
        settings.PageDisplayMode = PageDisplayMode.TwoPages;
        settings.ReadOnlyMode = true;
        if (args.Length > 0)
        {
            // A document reaches the viewer through its control (008's Attach does the same).
            ((IPDFViewerInternal)viewer).AxPdfControl.Open(args[0], "", NordaRio.OpenMode.AutoOpenMode);
        }
        Application.Run(form);
    }
}
