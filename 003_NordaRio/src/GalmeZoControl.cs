// The control's coclass interface, its event interface, its properties and the error codes its callers check.
// `new GalmeZoControl()` creates the managed stand-in GalmeZoControlClass of stubs/NordaRio.
using System.Runtime.InteropServices;

namespace NordaRio;

/// <summary>
/// Deriving from both IGalmeZoControl and _IGalmeZoControlEvents_Event lets one reference read and
/// write the control's properties and also subscribe to its events. The Guid identifies the
/// interface for casts and QueryInterface calls, so changing it breaks the match with the control.
/// </summary>
[ComImport, Guid("EA59C98D-7BCA-4BEF-B0E6-53053F6704E7"), CoClass(typeof(GalmeZoControlClass))]
public interface GalmeZoControl : IGalmeZoControl, _IGalmeZoControlEvents_Event { }

/// <summary>The properties of the control, typed as AxGalmeZoControl's wrappers use them (colours as OLE colours).</summary>
public partial interface IGalmeZoControl
{
    /// <summary>
    /// The negative DispIds are the standard OLE stock property identifiers (-501 BackColor, -503
    /// BorderColor, -505 BorderWidth, -514 Enabled, -519 BorderVisible), which containers recognise
    /// without the control's type information. BorderColor and BackColor are 32-bit unsigned
    /// values.
    /// </summary>
    [DispId(-503)] uint BorderColor { get; set; }
    [DispId(-505)] int BorderWidth { get; set; }
    [DispId(-514)] bool Enabled { get; set; }
    [DispId(-519)] bool BorderVisible { get; set; }
    [DispId(-501)] uint BackColor { get; set; }
    /// <summary>
    /// DispIds are the numbers used when a member is called through IDispatch, so each must stay
    /// paired with its property; reassigning one sends calls to a different member. Properties with
    /// only get, such as PdfWidth and PdfHeight, cannot be set through this interface.
    /// </summary>
    [DispId(5)] double PdfWidth { get; }
    [DispId(6)] double PdfHeight { get; }
    /// <summary>
    /// Magnification here is float, whereas ISPInitialView.Magnification is double, so copying a
    /// value from that one to this one needs an explicit cast and can lose precision.
    /// </summary>
    [DispId(9)] float Magnification { get; set; }
    [DispId(10)] int CurrentPage { get; set; }
    [DispId(11)] int NumberOfPages { get; }
    [DispId(12)] PdfOrientation PdfOrientation { get; }
    [DispId(13)] float InitialDisplayType { get; set; }
    [DispId(14)] float PdfOriginX { get; set; }
    [DispId(15)] float PdfOriginY { get; set; }
    [DispId(16)] string PdfFileName { get; }
    [DispId(17)] string PrintJobName { get; set; }
    [DispId(18)] bool PrintAutoMatchPaper { get; set; }
    [DispId(19)] bool PrintAutoPaperDirection { get; set; }
    [DispId(20)] bool PrintAutoPaperSize { get; set; }
    [DispId(21)] bool PdfSmoothing { get; set; }
    [DispId(45)] short PdfViewAngle { get; set; }
    [DispId(51)] uint PrintJobPages { get; set; }
    /// <summary>
    /// MagnificationMode is get-only, unlike Magnification, which can be set.
    /// </summary>
    [DispId(66)] MagnificationMode MagnificationMode { get; }
    [DispId(68)] PrintMode PrintMode { get; set; }
    [DispId(69)] bool RenderingProgressVisible { get; set; }
    [DispId(91)] PageLayout PageLayout { get; set; }
    [DispId(112)] bool EnableOpenAction { get; set; }
    [DispId(126)] bool PrintProgressVisible { get; set; }
    [DispId(127)] CopyMode CopyMode { get; set; }
    [DispId(130)] uint PrintDPI { get; set; }
    [DispId(135)] bool PrintAutoLarger { get; set; }
    [DispId(136)] PrintOffset PrintOffset { get; set; }
    [DispId(142)] int PrintTimeoutSeconds { get; set; }
    [DispId(150)] int FunctionTimeout { get; set; }
    [DispId(151)] int FunctionCancelTimeout { get; set; }
    [DispId(173)] bool EnableTrustSite { get; set; }
    [DispId(185)] uint HighlightColor { get; set; }
    [DispId(188)] URIActionMode URIActionMode { get; set; }
    [DispId(194)] int NavigatorMode { get; set; }
    [DispId(198)] bool EnablePrintOpenAction { get; set; }
    [DispId(209)] int PageCacheSize { get; set; }
    /// <summary>
    /// DisableToolbarButton is a plain int that is set and read as a whole; no enum here names its
    /// values.
    /// </summary>
    [DispId(224)] int DisableToolbarButton { get; set; }
    [DispId(226)] bool EnableImageSelect { get; set; }
    [DispId(228)] bool RButtonMenuVisible { get; set; }
    [DispId(232)] bool EnablePageLabels { get; set; }
    [DispId(246)] PrintImageMode PrintImageMode { get; set; }
}

/// <summary>
/// ComEventInterface names the source interface _IGalmeZoControlEvents and the provider class that
/// adds and removes handlers for these events. ComVisible(false) keeps this managed-only interface
/// out of what COM clients see.
/// </summary>
[ComVisible(false), ComEventInterface(typeof(_IGalmeZoControlEvents), typeof(_IGalmeZoControlEvents_EventProvider))]
public interface _IGalmeZoControlEvents_Event
{
    /// <summary>
    /// Each event's delegate type carries the name of the sink method of the same event, and the
    /// sixteen events here match the sixteen methods that AxGalmeZoControlEventMulticaster
    /// implements.
    /// </summary>
    event _IGalmeZoControlEvents_PageMovedEventHandler PageMoved;
    event _IGalmeZoControlEvents_MagnificationChangedEventHandler MagnificationChanged;
    event _IGalmeZoControlEvents_PasswordRequiredEventHandler PasswordRequired;
    event _IGalmeZoControlEvents_TextSelectedEventHandler TextSelected;
    event _IGalmeZoControlEvents_NavigatorSwitchedEventHandler NavigatorSwitched;
    event _IGalmeZoControlEvents_RenderingWarningEventHandler RenderingWarning;
    event _IGalmeZoControlEvents_EnableUndoEventHandler EnableUndo;
    event _IGalmeZoControlEvents_PageEditedEventHandler PageEdited;
    event _IGalmeZoControlEvents_URIActionClickedEventHandler URIActionClicked;
    event _IGalmeZoControlEvents_ProcessingTimeoutEventHandler ProcessingTimeout;
    event _IGalmeZoControlEvents_ProcessingPageEventHandler ProcessingPage;
    event _IGalmeZoControlEvents_ProcessingPageResultEventHandler ProcessingPageResult;
    event _IGalmeZoControlEvents_PrintingPageEventHandler PrintingPage;
    event _IGalmeZoControlEvents_ViewMovedEventHandler ViewMoved;
    event _IGalmeZoControlEvents_ViewRotateChangedEventHandler ViewRotateChanged;
    event _IGalmeZoControlEvents_CatalogParsedEventHandler CatalogParsed;
}

internal sealed partial class _IGalmeZoControlEvents_EventProvider
{
    /// <summary>
    /// These are explicit interface implementations, so each event can be reached only through an
    /// _IGalmeZoControlEvents_Event reference. Its add and remove accessors hand the delegate
    /// straight to the add_ and remove_ method of the same event name, so subscribing and
    /// unsubscribing do nothing beyond those calls.
    /// </summary>
    event _IGalmeZoControlEvents_PageMovedEventHandler _IGalmeZoControlEvents_Event.PageMoved { add => add_PageMoved(value); remove => remove_PageMoved(value); }
    event _IGalmeZoControlEvents_MagnificationChangedEventHandler _IGalmeZoControlEvents_Event.MagnificationChanged { add => add_MagnificationChanged(value); remove => remove_MagnificationChanged(value); }
    event _IGalmeZoControlEvents_PasswordRequiredEventHandler _IGalmeZoControlEvents_Event.PasswordRequired { add => add_PasswordRequired(value); remove => remove_PasswordRequired(value); }
    event _IGalmeZoControlEvents_TextSelectedEventHandler _IGalmeZoControlEvents_Event.TextSelected { add => add_TextSelected(value); remove => remove_TextSelected(value); }
    event _IGalmeZoControlEvents_NavigatorSwitchedEventHandler _IGalmeZoControlEvents_Event.NavigatorSwitched { add => add_NavigatorSwitched(value); remove => remove_NavigatorSwitched(value); }
    event _IGalmeZoControlEvents_RenderingWarningEventHandler _IGalmeZoControlEvents_Event.RenderingWarning { add => add_RenderingWarning(value); remove => remove_RenderingWarning(value); }
    event _IGalmeZoControlEvents_EnableUndoEventHandler _IGalmeZoControlEvents_Event.EnableUndo { add => add_EnableUndo(value); remove => remove_EnableUndo(value); }
    event _IGalmeZoControlEvents_PageEditedEventHandler _IGalmeZoControlEvents_Event.PageEdited { add => add_PageEdited(value); remove => remove_PageEdited(value); }
    event _IGalmeZoControlEvents_URIActionClickedEventHandler _IGalmeZoControlEvents_Event.URIActionClicked { add => add_URIActionClicked(value); remove => remove_URIActionClicked(value); }
    event _IGalmeZoControlEvents_ProcessingTimeoutEventHandler _IGalmeZoControlEvents_Event.ProcessingTimeout { add => add_ProcessingTimeout(value); remove => remove_ProcessingTimeout(value); }
    event _IGalmeZoControlEvents_ProcessingPageEventHandler _IGalmeZoControlEvents_Event.ProcessingPage { add => add_ProcessingPage(value); remove => remove_ProcessingPage(value); }
    event _IGalmeZoControlEvents_ProcessingPageResultEventHandler _IGalmeZoControlEvents_Event.ProcessingPageResult { add => add_ProcessingPageResult(value); remove => remove_ProcessingPageResult(value); }
    event _IGalmeZoControlEvents_PrintingPageEventHandler _IGalmeZoControlEvents_Event.PrintingPage { add => add_PrintingPage(value); remove => remove_PrintingPage(value); }
    event _IGalmeZoControlEvents_ViewMovedEventHandler _IGalmeZoControlEvents_Event.ViewMoved { add => add_ViewMoved(value); remove => remove_ViewMoved(value); }
    event _IGalmeZoControlEvents_ViewRotateChangedEventHandler _IGalmeZoControlEvents_Event.ViewRotateChanged { add => add_ViewRotateChanged(value); remove => remove_ViewRotateChanged(value); }
    event _IGalmeZoControlEvents_CatalogParsedEventHandler _IGalmeZoControlEvents_Event.CatalogParsed { add => add_CatalogParsed(value); remove => remove_CatalogParsed(value); }
}

/// <summary>
/// SPEnumVariant extends stdole.IEnumVARIANT, the standard enumerator over VARIANT values (Next,
/// Skip, Reset, Clone); `new SPEnumVariant()` creates SPEnumVariantClass.
/// </summary>
[ComImport, Guid("4A6F5B44-2B28-413F-9F7B-D339FA62ABA2"), CoClass(typeof(SPEnumVariantClass))]
public interface SPEnumVariant : stdole.IEnumVARIANT { }

/// <summary>
/// HRESULTs of the control that its callers test. SP_E_ASKPASSWORD (wrong or missing password) and SP_E_OPENFILE
/// (file not found) are the codes 006-009 check; SP_E_BAD_FORMAT and SP_E_OPERATION_DENIED are the
/// codes 008 names "not supported format" and "reject by security"; SP_E_OOMEM and SP_E_NOT_INITIALIZE have no
/// known number and only stay distinct. Unsigned, as 006 compares them: (uint)SCode.X; a COMException takes
/// unchecked((int)SCode.X).
/// </summary>
public enum SCode : uint
{
    /// <summary>
    /// Each value is a full HRESULT with the high bit set, so it is negative once cast to int:
    /// unchecked((int)SCode.SP_E_OPENFILE) is unchecked((int)0x80040200), which is -2147220992. The
    /// values are not contiguous (0x80040218 sits between 0x80040202 and 0x8004024A), so code must
    /// compare exact values, never ranges.
    /// </summary>
    SP_E_OPENFILE = 0x80040200,
    SP_E_OOMEM = 0x80040201,
    SP_E_NOT_INITIALIZE = 0x80040202,
    SP_E_ASKPASSWORD = 0x8004024A,
    SP_E_OPERATION_DENIED = 0x80040218,
    SP_E_BAD_FORMAT = 0x800402A9,
}
