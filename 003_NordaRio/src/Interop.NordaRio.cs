/*
 * Receives event callbacks from the viewer control through the _IGalmeZoControlEvents interface
 * and hands each one to a matching delegate field. The fields start out null, and callers assign
 * the ones they need, so any event whose field is still null is dropped without effect. Every
 * callback method reads its field, checks it for null and then invokes it with the same arguments
 * in the same order. Nothing is returned to the control, and no state is shared between the
 * events.
 */
namespace NordaRio
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None keeps COM from generating a class interface, so COM callers can
    /// reach this object only through _IGalmeZoControlEvents. FHidden hides the type from
    /// type-library browsers.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]    
    public sealed class _IGalmeZoControlEvents_SinkHelper : _IGalmeZoControlEvents
    {
        /// <summary>
        /// There is one public delegate field per event. Assigning a field replaces the handler
        /// that was there, and setting it back to null stops that event from being forwarded.
        /// </summary>
        public _IGalmeZoControlEvents_PageMovedEventHandler m_PageMovedDelegate;

        public _IGalmeZoControlEvents_MagnificationChangedEventHandler m_MagnificationChangedDelegate;

        public _IGalmeZoControlEvents_PasswordRequiredEventHandler m_PasswordRequiredDelegate;

        public _IGalmeZoControlEvents_TextSelectedEventHandler m_TextSelectedDelegate;
        
        public _IGalmeZoControlEvents_NavigatorSwitchedEventHandler m_NavigatorSwitchedDelegate;

        public _IGalmeZoControlEvents_RenderingWarningEventHandler m_RenderingWarningDelegate;

        public _IGalmeZoControlEvents_EnableUndoEventHandler m_EnableUndoDelegate;

        public _IGalmeZoControlEvents_PageEditedEventHandler m_PageEditedDelegate;

        public _IGalmeZoControlEvents_URIActionClickedEventHandler m_URIActionClickedDelegate;

        public _IGalmeZoControlEvents_ProcessingTimeoutEventHandler m_ProcessingTimeoutDelegate;
        
        public _IGalmeZoControlEvents_ProcessingPageEventHandler m_ProcessingPageDelegate;

        public _IGalmeZoControlEvents_ProcessingPageResultEventHandler m_ProcessingPageResultDelegate;

        public _IGalmeZoControlEvents_PrintingPageEventHandler m_PrintingPageDelegate;
        
        public _IGalmeZoControlEvents_ViewMovedEventHandler m_ViewMovedDelegate;

        public _IGalmeZoControlEvents_ViewRotateChangedEventHandler m_ViewRotateChangedDelegate;

        public _IGalmeZoControlEvents_CatalogParsedEventHandler m_CatalogParsedDelegate;

        /// <summary>
        /// The constructor sets this to 0, and none of the callback methods here read or change it.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// This is the pattern every callback follows. When the field is null the call returns at
        /// once, so an event with no handler costs only the null check.
        /// </summary>
        public void PageMoved(int a)
        {
            if (m_PageMovedDelegate != null)
            {
                m_PageMovedDelegate(a);
            }
        }

        public void MagnificationChanged(float a)
        {
            if (m_MagnificationChangedDelegate != null)
            {
                m_MagnificationChangedDelegate(a);
            }
        }

        public void PasswordRequired(int a)
        {
            if (m_PasswordRequiredDelegate != null)
            {
                m_PasswordRequiredDelegate(a);
            }
        }

        public void TextSelected(int a)
        {
            if (m_TextSelectedDelegate != null)
            {
                m_TextSelectedDelegate(a);
            }
        }

        public void NavigatorSwitched(int a)
        {
            if (m_NavigatorSwitchedDelegate != null)
            {
                m_NavigatorSwitchedDelegate(a);
            }
        }

        public void RenderingWarning(int a)
        {
            if (m_RenderingWarningDelegate != null)
            {
                m_RenderingWarningDelegate(a);
            }
        }

        public void EnableUndo(int a)
        {
            if (m_EnableUndoDelegate != null)
            {
                m_EnableUndoDelegate(a);
            }
        }

        public void PageEdited(int a)
        {
            if (m_PageEditedDelegate != null)
            {
                m_PageEditedDelegate(a);
            }
        }

        /// <summary>
        /// The control's BSTR argument is marshalled into a managed string before this body runs,
        /// and the string goes to the handler unchanged, with no check or trimming.
        /// </summary>
        public void URIActionClicked([MarshalAs(UnmanagedType.BStr)] string a)
        {
            if (m_URIActionClickedDelegate != null)
            {
                m_URIActionClickedDelegate(a);
            }
        }

        /// <summary>
        /// This event carries no arguments, so the handler learns only that it fired.
        /// </summary>
        public void ProcessingTimeout()
        {
            if (m_ProcessingTimeoutDelegate != null)
            {
                m_ProcessingTimeoutDelegate();
            }
        }

        /// <summary>
        /// Both integers are passed on in their original order, a then b, without being read or
        /// checked.
        /// </summary>
        public void ProcessingPage(int a, int b)
        {
            if (m_ProcessingPageDelegate != null)
            {
                m_ProcessingPageDelegate(a, b);
            }
        }

        /// <summary>
        /// All three integers go to the handler exactly as received, so any meaning they carry is
        /// left to the handler.
        /// </summary>
        public void ProcessingPageResult(int a, int b, int c)
        {
            if (m_ProcessingPageResultDelegate != null)
            {
                m_ProcessingPageResultDelegate(a, b, c);
            }
        }

        public void PrintingPage(int a, int b)
        {
            if (m_PrintingPageDelegate != null)
            {
                m_PrintingPageDelegate(a, b);
            }
        }

        /// <summary>
        /// The HistoryPosition value is passed through unchanged.
        /// </summary>
        public void ViewMoved(HistoryPosition a)
        {
            if (m_ViewMovedDelegate != null)
            {
                m_ViewMovedDelegate(a);
            }
        }

        public void ViewRotateChanged(int a)
        {
            if (m_ViewRotateChangedDelegate != null)
            {
                m_ViewRotateChangedDelegate(a);
            }
        }

        /// <summary>
        /// This event has no payload, like ProcessingTimeout.
        /// </summary>
        public void CatalogParsed()
        {
            if (m_CatalogParsedDelegate != null)
            {
                m_CatalogParsedDelegate();
            }
        }

        /// <summary>
        /// Because the constructor is internal, only code in this assembly can create the sink.
        /// Every delegate starts as null, so all events are ignored until handlers are assigned.
        /// </summary>
        internal _IGalmeZoControlEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_PageMovedDelegate = null;
            this.m_MagnificationChangedDelegate = null;
            this.m_PasswordRequiredDelegate = null;
            this.m_TextSelectedDelegate = null;
            this.m_NavigatorSwitchedDelegate = null;
            this.m_RenderingWarningDelegate = null;
            this.m_EnableUndoDelegate = null;
            this.m_PageEditedDelegate = null;
            this.m_URIActionClickedDelegate = null;
            this.m_ProcessingTimeoutDelegate = null;
            this.m_ProcessingPageDelegate = null;
            this.m_ProcessingPageResultDelegate = null;
            this.m_PrintingPageDelegate = null;
            this.m_ViewMovedDelegate = null;
            this.m_ViewRotateChangedDelegate = null;
            this.m_CatalogParsedDelegate = null;
            return;
        }

    }
}
