/*
 * Stand-in for the GalmeZo PDF control (NordaRio), viewer part: the view settings the viewer
 * control GalroVio (007) keeps on the control, page navigation, printing to the default printer
 * through CUPS (`lp`), and a plain painting of the view for the AxHost stand-in: the switched-on
 * toolbars, the navigator with its panes, the find bar, the current page of the open document
 * (rendered by ghostscript) at its zoom and page layout, and a status line "Page n of N".
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.InteropServices;

namespace NordaRio;

public partial class GalmeZoControlClass
{
    const int HResultFileNotFound = unchecked((int)0x80070002);
    const double RenderDpi = 150;

    PageLayout pageLayout = PageLayout.SinglePage;
    SelectMode selectMode = SelectMode.SelectNormal;
    float magnification;
    float initialDisplayType;
    bool pdfSmoothing = true;
    uint backColor = 0x808080;
    int navigatorMode = 1;
    bool navigatorVisible;
    short toolbars = 31;
    bool findBarVisible;
    short mode = 3;
    string uiLanguageFile;

    public virtual PageLayout PageLayout { get { return pageLayout; } set { pageLayout = value; OnViewChanged(); } }

    /// <summary>Zoom factor (1 is 100 %); -1 fits the width, -2 the whole page, 0 takes InitialDisplayType.</summary>
    public virtual float Magnification { get { return magnification; } set { magnification = value; OnViewChanged(); } }

    public virtual float InitialDisplayType { get { return initialDisplayType; } set { initialDisplayType = value; OnViewChanged(); } }

    public virtual bool PdfSmoothing { get { return pdfSmoothing; } set { pdfSmoothing = value; OnViewChanged(); } }

    /// <summary>OLE colour (red in the lowest byte) of the area around the pages.</summary>
    public virtual uint BackColor { get { return backColor; } set { backColor = value; OnViewChanged(); } }

    /// <summary>Sum of the navigator's panes: bookmarks 1, pages 2, annotations 4, attachments 8.</summary>
    public virtual int NavigatorMode { get { return navigatorMode; } set { navigatorMode = value; OnViewChanged(); } }

    public virtual int SetSelectMode(SelectMode modeParam)
    {
        selectMode = modeParam;
        OnViewChanged();
        return 0;
    }

    public virtual int GetSelectMode(out SelectMode modeParam)
    {
        modeParam = selectMode;
        return 0;
    }

    /// <summary>0 is read-only (no editing, no saving); 3 allows everything.</summary>
    public virtual int SetMode(short modeParam)
    {
        mode = modeParam;
        OnViewChanged();
        return 0;
    }

    /// <summary>
    /// Takes the language resource DLL for the control's own texts. This stand-in only has its
    /// built-in texts, so an existing file is noted and a missing one fails like a missing file.
    /// </summary>
    public virtual int SetUILanguage(string dllFileNameParam)
    {
        if (!File.Exists(dllFileNameParam))
        {
            throw new COMException("Language file not found: " + dllFileNameParam, HResultFileNotFound);
        }
        uiLanguageFile = dllFileNameParam;
        return 0;
    }

    /// <summary>Sum of the toolbars shown: main 1, edit 2, zoom 4, page 8, search 16.</summary>
    public virtual int ViewToolbar(short itemParam)
    {
        toolbars = itemParam;
        OnViewChanged();
        return 0;
    }

    public virtual int ViewNavigator(bool showParam)
    {
        navigatorVisible = showParam;
        OnViewChanged();
        return 0;
    }

    public virtual int ShowFindDialog()
    {
        findBarVisible = true;
        OnViewChanged();
        return 0;
    }

    public virtual int FirstPage()
    {
        return GoToPage(1);
    }

    public virtual int LastPage()
    {
        return GoToPage(NumberOfPages);
    }

    public virtual int Next()
    {
        return GoToPage(CurrentPage + 1);
    }

    public virtual int Previous()
    {
        return GoToPage(CurrentPage - 1);
    }

    /// <summary>Shows the page if the open document has it; 0 when shown, -1 otherwise.</summary>
    int GoToPage(int page)
    {
        if (page < 1 || page > NumberOfPages)
        {
            return -1;
        }
        CurrentPage = page;
        return 0;
    }

    /// <summary>
    /// Prints the open document, as it is now, on the default printer, titled with PrintJobName (decrypted: CUPS reads
    /// no file that needs a password). A printer that refuses the job gives a COMException with the printer's message.
    /// </summary>
    public virtual int Print()
    {
        if (NumberOfPages <= 0)
        {
            return -1;
        }
        string title = string.IsNullOrEmpty(PrintJobName) ? Path.GetFileName(PdfFileName) : PrintJobName;
        WithShownFile(pdf => WithTempFile(Qpdf(File.ReadAllBytes(pdf), Password), plain => RunLp("-t " + Quote(title) + " " + Quote(plain))));
        return 0;
    }

    /// <summary>The count of changes (documentChanges) at which the open document was opened from or saved to its file.</summary>
    int fileChanges;

    /// <summary>Whether the open document is newer than its file: it has none, or it changed since it was opened or saved.</summary>
    bool NewerThanFile => documentChanges != fileChanges || !File.Exists(PdfFileName);

    /// <summary>Hands on the open document's file or, while the document is newer than it, a temporary copy of the
    /// document as it is now.</summary>
    void WithShownFile(Action<string> use)
    {
        if (NewerThanFile)
        {
            WithSavedCopy(use);
        }
        else
        {
            use(PdfFileName);
        }
    }

    #region Painting

    static readonly string[][] ToolbarButtons =
    {
        new[] { "Open", "Save", "Print" },
        new[] { "Copy", "Select", "Text" },
        new[] { "Nav", "-", "+", "100%", "Page", "Width", "Marquee" },
        new[] { "|<", "<", ">", ">|" },
        new[] { "Find", "<", ">" },
    };

    static readonly string[] NavigatorPanes = { "Bookmarks", "Pages", "Annotations", "Attachments" };

    readonly Dictionary<string, Bitmap> renderedPages = new Dictionary<string, Bitmap>();

    /// <summary>Draws the view over the background that Paint has filled (the AxHost stand-in calls Paint).</summary>
    partial void PaintView(Graphics g, Rectangle bounds)
    {
        var font = SystemFonts.DefaultFont;
        var area = bounds;
        g.FillRectangle(SystemBrushes.Control, bounds);

        if ((toolbars & 31) != 0)
        {
            var bar = new Rectangle(area.X, area.Y, area.Width, 26);
            PaintToolbars(g, bar, font);
            area = new Rectangle(area.X, bar.Bottom, area.Width, area.Height - bar.Height);
        }
        if (findBarVisible)
        {
            var find = new Rectangle(area.X, area.Y, area.Width, 26);
            g.DrawString("Find:", font, SystemBrushes.ControlText, find.X + 4, find.Y + 6);
            g.FillRectangle(SystemBrushes.Window, find.X + 44, find.Y + 3, 160, 20);
            g.DrawRectangle(SystemPens.ControlDark, find.X + 44, find.Y + 3, 160, 20);
            area = new Rectangle(area.X, find.Bottom, area.Width, area.Height - find.Height);
        }
        var status = new Rectangle(area.X, area.Bottom - 22, area.Width, 22);
        area = new Rectangle(area.X, area.Y, area.Width, area.Height - status.Height);
        if (navigatorVisible && (navigatorMode & 15) != 0)
        {
            var nav = new Rectangle(area.X, area.Y, Math.Min(160, area.Width / 3), area.Height);
            PaintNavigator(g, nav, font);
            area = new Rectangle(nav.Right, area.Y, area.Width - nav.Width, area.Height);
        }

        using (var back = new SolidBrush(ColorTranslator.FromOle((int)backColor)))
        {
            g.FillRectangle(back, area);
        }
        string statusText;
        if (NumberOfPages > 0)
        {
            var state = g.Save();
            g.SetClip(area);
            PaintPages(g, area);
            g.Restore(state);
            statusText = string.Format("Page {0} of {1}", CurrentPage, NumberOfPages);
        }
        else
        {
            var centre = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            g.DrawString("No document open", font, Brushes.White, area, centre);
            statusText = "No document";
        }
        statusText += "   " + ZoomText() + "   " + pageLayout + "   " + selectMode + (mode == 0 ? "   Read-only" : "");
        g.FillRectangle(SystemBrushes.Control, status);
        g.DrawLine(SystemPens.ControlDark, status.Left, status.Top, status.Right, status.Top);
        g.DrawString(statusText, font, SystemBrushes.ControlText, status.X + 4, status.Y + 4);
    }

    void PaintToolbars(Graphics g, Rectangle bar, Font font)
    {
        int x = bar.X + 2;
        for (int i = 0; i < ToolbarButtons.Length; i++)
        {
            if ((toolbars & (1 << i)) == 0)
            {
                continue;
            }
            foreach (string text in ToolbarButtons[i])
            {
                // Read-only mode switches off saving and the editing tools.
                bool enabled = mode != 0 || !(text == "Save" || i == 1);
                int width = (int)g.MeasureString(text, font).Width + 8;
                var button = new Rectangle(x, bar.Y + 2, width, bar.Height - 4);
                g.DrawRectangle(SystemPens.ControlDark, button);
                g.DrawString(text, font, enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText, x + 4, bar.Y + 6);
                x += width + 2;
            }
            g.DrawLine(SystemPens.ControlDark, x + 2, bar.Y + 2, x + 2, bar.Bottom - 2);
            x += 6;
        }
        g.DrawLine(SystemPens.ControlDark, bar.Left, bar.Bottom - 1, bar.Right, bar.Bottom - 1);
    }

    void PaintNavigator(Graphics g, Rectangle nav, Font font)
    {
        g.FillRectangle(SystemBrushes.Window, nav);
        g.DrawRectangle(SystemPens.ControlDark, nav.X, nav.Y, nav.Width - 1, nav.Height - 1);
        int y = nav.Y + 4;
        for (int i = 0; i < NavigatorPanes.Length; i++)
        {
            if ((navigatorMode & (1 << i)) != 0)
            {
                var tab = new Rectangle(nav.X + 4, y, nav.Width - 9, 20);
                g.FillRectangle(SystemBrushes.Control, tab);
                g.DrawRectangle(SystemPens.ControlDark, tab);
                g.DrawString(NavigatorPanes[i], font, SystemBrushes.ControlText, tab.X + 4, tab.Y + 3);
                y += 24;
            }
        }
    }

    string ZoomText()
    {
        float zoom = magnification != 0 ? magnification : initialDisplayType;
        if (zoom == -1)
        {
            return "Fit width";
        }
        if (zoom <= 0)
        {
            return "Whole page";
        }
        return Math.Round(zoom * 100) + " %";
    }

    /// <summary>
    /// Pages side by side in the two-up layouts (page 1 alone with a cover page) and rows one
    /// under the other in the continuous ones, from the current page's row on.
    /// </summary>
    void PaintPages(Graphics g, Rectangle area)
    {
        bool twoUp = pageLayout == PageLayout.TwoUp || pageLayout == PageLayout.TwoUpContinuous
            || pageLayout == PageLayout.TwoUpCoverPage || pageLayout == PageLayout.TwoUpContinuousCoverPage;
        bool cover = pageLayout == PageLayout.TwoUpCoverPage || pageLayout == PageLayout.TwoUpContinuousCoverPage;
        bool continuous = pageLayout == PageLayout.SinglePageContinuous || pageLayout == PageLayout.TwoUpContinuous
            || pageLayout == PageLayout.TwoUpContinuousCoverPage;
        const int gap = 8;

        int first = CurrentPage;
        if (twoUp && (cover ? first > 1 && first % 2 == 1 : first % 2 == 0))
        {
            first--;
        }
        float zoom = magnification != 0 ? magnification : initialDisplayType;
        g.InterpolationMode = pdfSmoothing ? InterpolationMode.HighQualityBicubic : InterpolationMode.NearestNeighbor;
        int y = area.Y + gap;
        float scale = 0;
        for (int page = first; page <= NumberOfPages && y < area.Bottom; )
        {
            int count = twoUp && !(cover && page == 1) ? Math.Min(2, NumberOfPages - page + 1) : 1;
            var images = new List<Bitmap>();
            for (int i = 0; i < count; i++)
            {
                images.Add(RenderedPage(page + i));
            }
            float pagesWidth = 0, rowHeight = 0;
            foreach (var image in images)
            {
                pagesWidth += image.Width;
                rowHeight = Math.Max(rowHeight, image.Height);
            }
            if (scale == 0)
            {
                // Pixels on screen (96 dpi) per rendered pixel.
                float fitWidth = (area.Width - (count + 1) * gap) / pagesWidth;
                float fitPage = Math.Min(fitWidth, (area.Height - 2 * gap) / rowHeight);
                scale = zoom == -1 ? fitWidth : zoom <= 0 ? fitPage : zoom * 96f / (float)RenderDpi;
            }
            int x = area.X + Math.Max(gap, (int)((area.Width - pagesWidth * scale - (count - 1) * gap) / 2));
            foreach (var image in images)
            {
                var target = new Rectangle(x, y, (int)(image.Width * scale), (int)(image.Height * scale));
                g.DrawImage(image, target);
                g.DrawRectangle(Pens.Black, target);
                x = target.Right + gap;
            }
            y += (int)(rowHeight * scale) + gap;
            page += count;
            if (!continuous)
            {
                break;
            }
        }
    }

    /// <summary>
    /// The page of the document as it is now rendered by ghostscript at RenderDpi (WithShownFile), kept while
    /// neither the document nor its file changes; a document gs can't read shows blank pages.
    /// </summary>
    Bitmap RenderedPage(int page)
    {
        var size = Document.Pages[page - 1];
        string key = NewerThanFile
            ? "changes|" + documentChanges + "|" + page
            : PdfFileName + "|" + File.GetLastWriteTimeUtc(PdfFileName).Ticks + "|" + page;
        Bitmap bitmap;
        if (renderedPages.TryGetValue(key, out bitmap))
        {
            return bitmap;
        }
        if (renderedPages.Count > 16)
        {
            foreach (var old in renderedPages.Values)
            {
                old.Dispose();
            }
            renderedPages.Clear();
        }
        try
        {
            WithShownFile(pdf =>
            {
                using (var png = new MemoryStream(Ghostscript.RenderPage(pdf, page, RenderDpi, "png16m", Password)))
                using (var image = Image.FromStream(png))
                {
                    bitmap = new Bitmap(image);
                }
            });
        }
        catch (InvalidOperationException)
        {
            bitmap = new Bitmap((int)(size.Width.Point * RenderDpi / 72), (int)(size.Height.Point * RenderDpi / 72));
            using (var blank = Graphics.FromImage(bitmap))
            {
                blank.Clear(Color.White);
            }
        }
        renderedPages[key] = bitmap;
        return bitmap;
    }

    #endregion
}
