/*
 * Bridges COM connection-point events to .NET delegates. Each handler that is added gets its own
 * sink helper, which is advised on the source's connection point and stored with its cookie in a
 * list guarded by a lock on the provider. The connection point is looked up lazily from a weakly
 * held container on the first add. When the last sink is removed, the connection point is released
 * and the list is dropped, so the next add runs Init again.
 */
namespace Interop.AldeDex;

using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;


[ClassInterface(ClassInterfaceType.None)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class _IPDFPropertyEvents_SinkHelper : _IPDFPropertyEvents
{
    /// <summary>
    /// Each helper receives every event the source raises, but add_Processing and add_Error each
    /// set only one of these two delegates, so a helper forwards just one kind of event.
    /// </summary>
    public _IPDFPropertyEvents_ProcessingEventHandler m_ProcessingDelegate;

    public _IPDFPropertyEvents_ErrorEventHandler m_ErrorDelegate;

    /// <summary>
    /// The cookie returned by Advise; Unadvise needs it to detach this particular sink.
    /// </summary>
    public int m_dwCookie;

    internal _IPDFPropertyEvents_SinkHelper()
    {
        m_dwCookie = 0;
        m_ProcessingDelegate = null;
        m_ErrorDelegate = null;
    }

    /// <summary>
    /// Called by the COM source. The null check drops the event for helpers that were created for
    /// Error handlers, and for helpers whose delegate has not been set yet.
    /// </summary>
    public void Processing(int current, int total)
    {
        if (m_ProcessingDelegate != null)
        {
            m_ProcessingDelegate(current, total);
        }
    }

    public void Error(int errorCode, int errorDetail)
    {
        if (m_ErrorDelegate != null)
        {
            m_ErrorDelegate(errorCode, errorDetail);
        }
    }
}
internal sealed partial class _IPDFPropertyEvents_EventProvider : _IPDFPropertyEvents_Event, IDisposable
{
    /// <summary>
    /// Held weakly, so the provider does not keep the COM source alive.
    /// </summary>
    private WeakReference m_wkConnectionPointContainer;

    /// <summary>
    /// Null before the first add and after the last removal; Init creates a new list.
    /// </summary>
    private ArrayList m_aEventSinkHelpers;

    /// <summary>
    /// Null means not connected, which makes the add methods call Init first.
    /// </summary>
    private IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// Asks the container for the connection point matching the interface id in riid, then starts
    /// an empty list of sinks.
    /// </summary>
    private void Init()
    {
        IConnectionPoint ppCP = null;
        Guid riid = new(new byte[] { 203, 57, 117, 32, 104, 145, 162, 75, 137, 187, 195, 16, 235, 252, 201, 79 });
        ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out ppCP);
        m_ConnectionPoint = ppCP;
        m_aEventSinkHelpers = new ArrayList();
    }

    public void add_Processing(_IPDFPropertyEvents_ProcessingEventHandler handler)
    {
        bool lockTaken = false;
        try
        {
            // Locks on the provider itself; lockTaken makes sure the finally block calls Exit only
            // if the lock was actually acquired.
            Monitor.Enter(this, ref lockTaken);
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            _IPDFPropertyEvents_SinkHelper eventSinkHelper = new();
            int pdwCookie = 0;
            // Advise comes before the delegate is stored, so an event that arrives in between hits
            // the null check in the helper and is ignored.
            m_ConnectionPoint.Advise(eventSinkHelper, out pdwCookie);
            eventSinkHelper.m_dwCookie = pdwCookie;
            eventSinkHelper.m_ProcessingDelegate = handler;
            m_aEventSinkHelpers.Add(eventSinkHelper);
        }
        finally
        {
            if (lockTaken)
            {
                Monitor.Exit(this);
            }
        }
    }

    /// <summary>
    /// A linear search finds the first helper whose Processing delegate equals handler. Delegate
    /// equality compares target and method, so a new delegate for the same method matches. A
    /// handler that was added twice needs two removes, and an unknown handler returns silently.
    /// </summary>
    public void remove_Processing(_IPDFPropertyEvents_ProcessingEventHandler handler)
    {
        bool lockTaken = false;
        try
        {
            Monitor.Enter(this, ref lockTaken);
            if (m_aEventSinkHelpers == null)
            {
                return;
            }
            int count = m_aEventSinkHelpers.Count;
            int num = 0;
            if (num >= count)
            {
                return;
            }
            while (((_IPDFPropertyEvents_SinkHelper)m_aEventSinkHelpers[num]).m_ProcessingDelegate == null || !((_IPDFPropertyEvents_SinkHelper)m_aEventSinkHelpers[num]).m_ProcessingDelegate.Equals(handler))
            {
                num++;
                if (num >= count)
                {
                    return;
                }
            }
            _IPDFPropertyEvents_SinkHelper eventSinkHelper = (_IPDFPropertyEvents_SinkHelper)m_aEventSinkHelpers[num];
            m_aEventSinkHelpers.RemoveAt(num);
            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            // count was read before RemoveAt, so count <= 1 means the list is now empty. For
            // example, with one Processing sink and one Error sink, count is 2 and the connection
            // point is kept.
            if (count <= 1)
            {
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
        finally
        {
            if (lockTaken)
            {
                Monitor.Exit(this);
            }
        }
    }

    /// <summary>
    /// Same steps as add_Processing, except the helper stores the handler as its Error delegate.
    /// </summary>
    public void add_Error(_IPDFPropertyEvents_ErrorEventHandler handler)
    {
        bool lockTaken = false;
        try
        {
            Monitor.Enter(this, ref lockTaken);
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            _IPDFPropertyEvents_SinkHelper eventSinkHelper = new();
            int pdwCookie = 0;
            m_ConnectionPoint.Advise(eventSinkHelper, out pdwCookie);
            eventSinkHelper.m_dwCookie = pdwCookie;
            eventSinkHelper.m_ErrorDelegate = handler;
            m_aEventSinkHelpers.Add(eventSinkHelper);
        }
        finally
        {
            if (lockTaken)
            {
                Monitor.Exit(this);
            }
        }
    }

    /// <summary>
    /// Mirror of remove_Processing that matches on the Error delegate. It shares the same list, so
    /// the last removal of either kind releases the connection point.
    /// </summary>
    public void remove_Error(_IPDFPropertyEvents_ErrorEventHandler handler)
    {
        bool lockTaken = false;
        try
        {
            Monitor.Enter(this, ref lockTaken);
            if (m_aEventSinkHelpers == null)
            {
                return;
            }
            int count = m_aEventSinkHelpers.Count;
            int num = 0;
            if (num >= count)
            {
                return;
            }
            while (((_IPDFPropertyEvents_SinkHelper)m_aEventSinkHelpers[num]).m_ErrorDelegate == null || !((_IPDFPropertyEvents_SinkHelper)m_aEventSinkHelpers[num]).m_ErrorDelegate.Equals(handler))
            {
                num++;
                if (num >= count)
                {
                    return;
                }
            }
            _IPDFPropertyEvents_SinkHelper eventSinkHelper = (_IPDFPropertyEvents_SinkHelper)m_aEventSinkHelpers[num];
            m_aEventSinkHelpers.RemoveAt(num);
            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            if (count <= 1)
            {
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
        finally
        {
            if (lockTaken)
            {
                Monitor.Exit(this);
            }
        }
    }

    /// <summary>
    /// The cast throws InvalidCastException if the argument is not a connection-point container;
    /// the weak reference does not track resurrection.
    /// </summary>
    public _IPDFPropertyEvents_EventProvider([In] object CPContainer)
    {
        m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)CPContainer, false);
    }

    public void Dispose()
    {
        typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
        GC.SuppressFinalize(this);
    }
}
