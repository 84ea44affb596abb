/*
 * Declares the dispatch event interface the native viewer control calls to report its events, and
 * one delegate per event with a matching signature. The control invokes each method through
 * IDispatch by its DispId, so the DispId numbers tie a call to a method, not the member names or
 * their order, and they must stay unchanged. The delegates are hidden from COM and give .NET code
 * handler types for the same notifications, so each delegate's parameters have to follow its
 * interface method.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace NordaRio
{
	/// <summary>
	/// The Guid must equal the event interface ID in the control's type library; with any other
	/// value a sink built on this interface is never called.
	/// </summary>
	[Guid("1A9BD94B-B612-4EC2-9DB4-0FAD13AB331C")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _IGalmeZoControlEvents
	{
		/// <summary>
		/// InternalCall marks these methods as having no managed body; the runtime routes each call
		/// through COM dispatch.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void PageMoved(int pageNumberParam);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void MagnificationChanged(float magnificationParam);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void PasswordRequired(int revisionParam);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		void TextSelected(int selectStatusParam);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		void NavigatorSwitched(int modeParam);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		void RenderingWarning(int infoParam);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		void EnableUndo(int enableParam);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		void PageEdited(int numberOfPagesParam);

		/// <summary>
		/// The URI arrives as a BSTR and is marshalled into a managed string; [In] means changes
		/// made to it are not sent back to the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(17)]
		void URIActionClicked([MarshalAs(UnmanagedType.BStr)] [In] string uriParam);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(18)]
		void ProcessingTimeout();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(20)]
		void ProcessingPage(int pageNumberParam, int typeParam);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(21)]
		void ProcessingPageResult(int pageNumberParam, int typeParam, int resultParam);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(22)]
		void PrintingPage(int pageNumberParam, int pageCountParam);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(27)]
		void ViewMoved(HistoryPosition historyPositionParam);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(29)]
		void ViewRotateChanged(int rotateParam);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(37)]
		void CatalogParsed();
	}

	/// <summary>
	/// Each delegate copies the parameter list of the interface method it is named after;
	/// ComVisible(false) keeps these types out of COM exposure.
	/// </summary>
	[ComVisible(false)]
	public delegate void _IGalmeZoControlEvents_PageMovedEventHandler(int pageNumberParam);

    [ComVisible(false)]
	public delegate void _IGalmeZoControlEvents_MagnificationChangedEventHandler(float magnificationParam);

    [ComVisible(false)]
	public delegate void _IGalmeZoControlEvents_PasswordRequiredEventHandler(int revisionParam);

    [ComVisible(false)]
	public delegate void _IGalmeZoControlEvents_TextSelectedEventHandler(int selectStatusParam);

    [ComVisible(false)]
	public delegate void _IGalmeZoControlEvents_NavigatorSwitchedEventHandler(int modeParam);

    [ComVisible(false)]
	public delegate void _IGalmeZoControlEvents_RenderingWarningEventHandler(int infoParam);

    [ComVisible(false)]
	public delegate void _IGalmeZoControlEvents_EnableUndoEventHandler(int enableParam);

    [ComVisible(false)]
	public delegate void _IGalmeZoControlEvents_PageEditedEventHandler(int numberOfPagesParam);

    /// <summary>
    /// Uses the same BStr marshalling as URIActionClicked so the string converts the same way in
    /// both places.
    /// </summary>
    [ComVisible(false)]
	public delegate void _IGalmeZoControlEvents_URIActionClickedEventHandler([MarshalAs(UnmanagedType.BStr)] [In] string uriParam);

    [ComVisible(false)]
	public delegate void _IGalmeZoControlEvents_ProcessingTimeoutEventHandler();

    [ComVisible(false)]
	public delegate void _IGalmeZoControlEvents_ProcessingPageEventHandler(int pageNumberParam, int typeParam);

    [ComVisible(false)]
	public delegate void _IGalmeZoControlEvents_ProcessingPageResultEventHandler(int pageNumberParam, int typeParam, int resultParam);

    [ComVisible(false)]
	public delegate void _IGalmeZoControlEvents_PrintingPageEventHandler(int pageNumberParam, int pageCountParam);

    [ComVisible(false)]
	public delegate void _IGalmeZoControlEvents_ViewMovedEventHandler(HistoryPosition historyPositionParam);

    [ComVisible(false)]
	public delegate void _IGalmeZoControlEvents_ViewRotateChangedEventHandler(int rotateParam);

    [ComVisible(false)]
	public delegate void _IGalmeZoControlEvents_CatalogParsedEventHandler();
}
