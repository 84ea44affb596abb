// The event sink of AxGalmeZoControl: receives the control's _IGalmeZoControlEvents calls and raises them as the
// wrapper's events, with the wrapper as sender.
using System;

namespace AxNordaRio
{
    /// <summary>
    /// Each method of the sink interface forwards one control event to the matching RaiseOn method
    /// of parent and passes parent itself as the sender, so handlers receive the wrapper rather
    /// than this sink object. Every call builds a new event-data object from its arguments. The
    /// methods keep no state apart from parent, and none checks or changes the values it forwards.
    /// </summary>
    public class AxGalmeZoControlEventMulticaster : NordaRio._IGalmeZoControlEvents
    {
        /// <summary>
        /// Set once by the constructor and never reassigned here; if it is null, the first event
        /// call throws NullReferenceException instead of raising anything.
        /// </summary>
        private AxGalmeZoControl parent;

        /// <summary>
        /// Takes the wrapper whose RaiseOn methods every event reaches; nothing is raised until the
        /// control calls one of the methods below.
        /// </summary>
        public AxGalmeZoControlEventMulticaster(AxGalmeZoControl parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// The methods are virtual, so a subclass can override one to inspect, alter or drop an
        /// event before it reaches the wrapper.
        /// </summary>
        public virtual void PageMoved(int pageNumberParam) => parent.RaiseOnPageMoved(parent, new _IGalmeZoControlEvents_PageMovedEvent(pageNumberParam));

        public virtual void MagnificationChanged(float magnificationParam) => parent.RaiseOnMagnificationChanged(parent, new _IGalmeZoControlEvents_MagnificationChangedEvent(magnificationParam));

        public virtual void PasswordRequired(int revisionParam) => parent.RaiseOnPasswordRequired(parent, new _IGalmeZoControlEvents_PasswordRequiredEvent(revisionParam));

        public virtual void TextSelected(int selectStatusParam) => parent.RaiseOnTextSelected(parent, new _IGalmeZoControlEvents_TextSelectedEvent(selectStatusParam));

        public virtual void NavigatorSwitched(int modeParam) => parent.RaiseOnNavigatorSwitched(parent, new _IGalmeZoControlEvents_NavigatorSwitchedEvent(modeParam));

        public virtual void RenderingWarning(int infoParam) => parent.RaiseOnRenderingWarning(parent, new _IGalmeZoControlEvents_RenderingWarningEvent(infoParam));

        public virtual void EnableUndo(int enableParam) => parent.RaiseOnEnableUndo(parent, new _IGalmeZoControlEvents_EnableUndoEvent(enableParam));

        public virtual void PageEdited(int numberOfPagesParam) => parent.RaiseOnPageEdited(parent, new _IGalmeZoControlEvents_PageEditedEvent(numberOfPagesParam));

        public virtual void URIActionClicked(string uriParam) => parent.RaiseOnURIActionClicked(parent, new _IGalmeZoControlEvents_URIActionClickedEvent(uriParam));

        /// <summary>
        /// ProcessingTimeout has no parameters, so no event-data class is built and the shared
        /// EventArgs.Empty goes to the wrapper; CatalogParsed below works the same way.
        /// </summary>
        public virtual void ProcessingTimeout() => parent.RaiseOnProcessingTimeout(parent, EventArgs.Empty);

        public virtual void ProcessingPage(int pageNumberParam, int typeParam) => parent.RaiseOnProcessingPage(parent, new _IGalmeZoControlEvents_ProcessingPageEvent(pageNumberParam, typeParam));

        public virtual void ProcessingPageResult(int pageNumberParam, int typeParam, int resultParam) => parent.RaiseOnProcessingPageResult(parent, new _IGalmeZoControlEvents_ProcessingPageResultEvent(pageNumberParam, typeParam, resultParam));

        public virtual void PrintingPage(int pageNumberParam, int pageCountParam) => parent.RaiseOnPrintingPage(parent, new _IGalmeZoControlEvents_PrintingPageEvent(pageNumberParam, pageCountParam));

        public virtual void ViewMoved(NordaRio.HistoryPosition historyPositionParam) => parent.RaiseOnViewMoved(parent, new _IGalmeZoControlEvents_ViewMovedEvent(historyPositionParam));

        public virtual void ViewRotateChanged(int rotateParam) => parent.RaiseOnViewRotateChanged(parent, new _IGalmeZoControlEvents_ViewRotateChangedEvent(rotateParam));

        public virtual void CatalogParsed() => parent.RaiseOnCatalogParsed(parent, EventArgs.Empty);
    }
}
