// Stand-in for the GalmeZo PDF control (NordaRio.GalmeZoControlClass, a native COM/ActiveX engine that is not on this
// machine): a plain managed class behind the coclass interface GalmeZoControl. Its properties keep the values set on
// them, it raises its events as plain C# events, and its methods are spread over partial files by area:
// GalmeZoControlClass.Document.cs (open, save, pages), GalmeZoControlClass.<Area>.cs, and
// GalmeZoControlClass.Unsupported.cs with what nothing implements yet (throws NotSupportedException).
using System;
using System.Drawing;

namespace NordaRio;

public partial class GalmeZoControlClass : IGalmeZoControl, GalmeZoControl, _IGalmeZoControlEvents_Event
{
    public virtual uint BorderColor { get; set; }
    public virtual int BorderWidth { get; set; }
    public virtual bool Enabled { get; set; } = true;
    public virtual bool BorderVisible { get; set; } = true;
    public virtual PdfOrientation PdfOrientation { get; protected set; }
    public virtual float PdfOriginX { get; set; }
    public virtual float PdfOriginY { get; set; }
    public virtual string PrintJobName { get; set; }
    public virtual bool PrintAutoMatchPaper { get; set; }
    public virtual bool PrintAutoPaperDirection { get; set; }
    public virtual bool PrintAutoPaperSize { get; set; }
    public virtual short PdfViewAngle { get; set; }
    public virtual uint PrintJobPages { get; set; }
    public virtual MagnificationMode MagnificationMode { get; protected set; }
    public virtual PrintMode PrintMode { get; set; }
    public virtual bool RenderingProgressVisible { get; set; }
    public virtual bool EnableOpenAction { get; set; }
    public virtual bool PrintProgressVisible { get; set; }
    public virtual CopyMode CopyMode { get; set; }
    public virtual uint PrintDPI { get; set; }
    public virtual bool PrintAutoLarger { get; set; }
    public virtual PrintOffset PrintOffset { get; set; }
    public virtual int PrintTimeoutSeconds { get; set; }
    public virtual int FunctionTimeout { get; set; }
    public virtual int FunctionCancelTimeout { get; set; }
    public virtual bool EnableTrustSite { get; set; }
    public virtual uint HighlightColor { get; set; }
    public virtual URIActionMode URIActionMode { get; set; }
    public virtual bool EnablePrintOpenAction { get; set; }
    public virtual int PageCacheSize { get; set; }
    public virtual int DisableToolbarButton { get; set; }
    public virtual bool EnableImageSelect { get; set; }
    public virtual bool RButtonMenuVisible { get; set; }
    public virtual bool EnablePageLabels { get; set; }
    public virtual PrintImageMode PrintImageMode { get; set; }

    public event _IGalmeZoControlEvents_PageMovedEventHandler PageMoved;
    public event _IGalmeZoControlEvents_MagnificationChangedEventHandler MagnificationChanged;
    public event _IGalmeZoControlEvents_PasswordRequiredEventHandler PasswordRequired;
    public event _IGalmeZoControlEvents_TextSelectedEventHandler TextSelected;
    public event _IGalmeZoControlEvents_NavigatorSwitchedEventHandler NavigatorSwitched;
    public event _IGalmeZoControlEvents_RenderingWarningEventHandler RenderingWarning;
    public event _IGalmeZoControlEvents_EnableUndoEventHandler EnableUndo;
    public event _IGalmeZoControlEvents_PageEditedEventHandler PageEdited;
    public event _IGalmeZoControlEvents_URIActionClickedEventHandler URIActionClicked;
    public event _IGalmeZoControlEvents_ProcessingTimeoutEventHandler ProcessingTimeout;
    public event _IGalmeZoControlEvents_ProcessingPageEventHandler ProcessingPage;
    public event _IGalmeZoControlEvents_ProcessingPageResultEventHandler ProcessingPageResult;
    public event _IGalmeZoControlEvents_PrintingPageEventHandler PrintingPage;
    public event _IGalmeZoControlEvents_ViewMovedEventHandler ViewMoved;
    public event _IGalmeZoControlEvents_ViewRotateChangedEventHandler ViewRotateChanged;
    public event _IGalmeZoControlEvents_CatalogParsedEventHandler CatalogParsed;

    protected void OnPageMoved(int pageNumberParam) => PageMoved?.Invoke(pageNumberParam);
    protected void OnMagnificationChanged(float magnificationParam) => MagnificationChanged?.Invoke(magnificationParam);
    protected void OnPasswordRequired(int revisionParam) => PasswordRequired?.Invoke(revisionParam);
    protected void OnTextSelected(int selectStatusParam) => TextSelected?.Invoke(selectStatusParam);
    protected void OnNavigatorSwitched(int modeParam) => NavigatorSwitched?.Invoke(modeParam);
    protected void OnRenderingWarning(int infoParam) => RenderingWarning?.Invoke(infoParam);
    protected void OnEnableUndo(int enableParam) => EnableUndo?.Invoke(enableParam);
    protected void OnPageEdited(int numberOfPagesParam) => PageEdited?.Invoke(numberOfPagesParam);
    protected void OnURIActionClicked(string uriParam) => URIActionClicked?.Invoke(uriParam);
    protected void OnProcessingTimeout() => ProcessingTimeout?.Invoke();
    protected void OnProcessingPage(int pageNumberParam, int typeParam) => ProcessingPage?.Invoke(pageNumberParam, typeParam);
    protected void OnProcessingPageResult(int pageNumberParam, int typeParam, int resultParam) => ProcessingPageResult?.Invoke(pageNumberParam, typeParam, resultParam);
    protected void OnPrintingPage(int pageNumberParam, int pageCountParam) => PrintingPage?.Invoke(pageNumberParam, pageCountParam);
    protected void OnViewMoved(HistoryPosition historyPositionParam) => ViewMoved?.Invoke(historyPositionParam);
    protected void OnViewRotateChanged(int rotateParam) => ViewRotateChanged?.Invoke(rotateParam);
    protected void OnCatalogParsed() => CatalogParsed?.Invoke();

    /// <summary>Raised when what the control shows changes, so a host window repaints (AxNordaRio.AxHost).</summary>
    public event EventHandler Changed;

    /// <summary>Counts the changes of the open document and of which one is open (OnChanged); a change of the view
    /// alone (its settings, the page shown: OnViewChanged) counts as none.</summary>
    private int documentChanges;

    protected void OnChanged()
    {
        documentChanges++;
        OnViewChanged();
    }

    protected void OnViewChanged() => Changed?.Invoke(this, EventArgs.Empty);

    /// <summary>Draws the control's view into the given area of a host window: the background colour, then
    /// whatever PaintView adds (the page, once a part renders it).</summary>
    public virtual void Paint(Graphics graphics, Rectangle bounds)
    {
        using (var brush = new SolidBrush(ColorTranslator.FromOle((int)BackColor)))
            graphics.FillRectangle(brush, bounds);
        PaintView(graphics, bounds);
    }

    partial void PaintView(Graphics graphics, Rectangle bounds);
}
