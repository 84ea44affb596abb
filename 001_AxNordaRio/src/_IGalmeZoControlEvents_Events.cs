// The event data of AxGalmeZoControl's events: one class an event, holding the event's parameters as fields.
namespace AxNordaRio
{
    /// <summary>
    /// Each class in this namespace holds one event's arguments as public, writable fields named
    /// after the sink method's parameters. The constructors copy arguments in as given, with no
    /// range or null checks, and a field keeps whatever a handler later writes into it.
    /// </summary>
    public class _IGalmeZoControlEvents_PageMovedEvent
    {
        public int pageNumberParam;

        public _IGalmeZoControlEvents_PageMovedEvent(int pageNumberParam)
        {
            this.pageNumberParam = pageNumberParam;
        }
    }

    /// <summary>
    /// Holds the float magnification exactly as the sink received it, with no rounding or clamping.
    /// </summary>
    public class _IGalmeZoControlEvents_MagnificationChangedEvent
    {
        public float magnificationParam;

        public _IGalmeZoControlEvents_MagnificationChangedEvent(float magnificationParam)
        {
            this.magnificationParam = magnificationParam;
        }
    }

    public class _IGalmeZoControlEvents_PasswordRequiredEvent
    {
        public int revisionParam;

        public _IGalmeZoControlEvents_PasswordRequiredEvent(int revisionParam)
        {
            this.revisionParam = revisionParam;
        }
    }

    public class _IGalmeZoControlEvents_TextSelectedEvent
    {
        public int selectStatusParam;

        public _IGalmeZoControlEvents_TextSelectedEvent(int selectStatusParam)
        {
            this.selectStatusParam = selectStatusParam;
        }
    }

    public class _IGalmeZoControlEvents_NavigatorSwitchedEvent
    {
        public int modeParam;

        public _IGalmeZoControlEvents_NavigatorSwitchedEvent(int modeParam)
        {
            this.modeParam = modeParam;
        }
    }

    public class _IGalmeZoControlEvents_RenderingWarningEvent
    {
        public int infoParam;

        public _IGalmeZoControlEvents_RenderingWarningEvent(int infoParam)
        {
            this.infoParam = infoParam;
        }
    }

    /// <summary>
    /// enableParam is an int, not a bool, and is kept exactly as received.
    /// </summary>
    public class _IGalmeZoControlEvents_EnableUndoEvent
    {
        public int enableParam;

        public _IGalmeZoControlEvents_EnableUndoEvent(int enableParam)
        {
            this.enableParam = enableParam;
        }
    }

    public class _IGalmeZoControlEvents_PageEditedEvent
    {
        public int numberOfPagesParam;

        public _IGalmeZoControlEvents_PageEditedEvent(int numberOfPagesParam)
        {
            this.numberOfPagesParam = numberOfPagesParam;
        }
    }

    /// <summary>
    /// uriParam is stored without checking, so it is null or empty whenever the sink received such
    /// a value; handlers test it before use.
    /// </summary>
    public class _IGalmeZoControlEvents_URIActionClickedEvent
    {
        public string uriParam;

        public _IGalmeZoControlEvents_URIActionClickedEvent(string uriParam)
        {
            this.uriParam = uriParam;
        }
    }

    /// <summary>
    /// Carries two ints in the order the sink method received them, pageNumberParam first and
    /// typeParam second; since both are int, swapping the constructor arguments would compile and
    /// silently mislabel them.
    /// </summary>
    public class _IGalmeZoControlEvents_ProcessingPageEvent
    {
        public int pageNumberParam;
        public int typeParam;

        public _IGalmeZoControlEvents_ProcessingPageEvent(int pageNumberParam, int typeParam)
        {
            this.pageNumberParam = pageNumberParam;
            this.typeParam = typeParam;
        }
    }

    /// <summary>
    /// Has the same two fields as the ProcessingPage data plus resultParam; all three are int, so
    /// only the argument order in the constructor call keeps them apart.
    /// </summary>
    public class _IGalmeZoControlEvents_ProcessingPageResultEvent
    {
        public int pageNumberParam;
        public int typeParam;
        public int resultParam;

        public _IGalmeZoControlEvents_ProcessingPageResultEvent(int pageNumberParam, int typeParam, int resultParam)
        {
            this.pageNumberParam = pageNumberParam;
            this.typeParam = typeParam;
            this.resultParam = resultParam;
        }
    }

    /// <summary>
    /// pageNumberParam and pageCountParam arrive as two unrelated ints; no check keeps the page
    /// number within the count.
    /// </summary>
    public class _IGalmeZoControlEvents_PrintingPageEvent
    {
        public int pageNumberParam;
        public int pageCountParam;

        public _IGalmeZoControlEvents_PrintingPageEvent(int pageNumberParam, int pageCountParam)
        {
            this.pageNumberParam = pageNumberParam;
            this.pageCountParam = pageCountParam;
        }
    }

    /// <summary>
    /// This is the only event data that holds a control object instead of a number or string; the
    /// field keeps whatever HistoryPosition the sink received.
    /// </summary>
    public class _IGalmeZoControlEvents_ViewMovedEvent
    {
        public NordaRio.HistoryPosition historyPositionParam;

        public _IGalmeZoControlEvents_ViewMovedEvent(NordaRio.HistoryPosition historyPositionParam)
        {
            this.historyPositionParam = historyPositionParam;
        }
    }

    public class _IGalmeZoControlEvents_ViewRotateChangedEvent
    {
        public int rotateParam;

        public _IGalmeZoControlEvents_ViewRotateChangedEvent(int rotateParam)
        {
            this.rotateParam = rotateParam;
        }
    }
}
