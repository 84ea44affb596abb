/*
 * Subscribes .NET delegates to a COM component's outgoing event interface through
 * IConnectionPoint. The constructor keeps only a weak reference to the component's
 * IConnectionPointContainer, and the first add_ call runs Init, which looks up the connection
 * point and creates the helper list. Each add_ call creates a new
 * _IGalmeZoControlEvents_SinkHelper, advises it on the connection point, stores the returned
 * cookie and the handler on it, and appends it to one list shared by every event kind. Each
 * remove_ call finds the first helper holding an equal delegate for its event and unadvises it.
 * When that helper was the last one of any kind, remove_ also releases the connection point, so
 * the next add_ starts over with Init. All add_ and remove_ calls lock on the instance.
 */
#pragma warning disable 1591

namespace NordaRio
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    internal sealed partial class _IGalmeZoControlEvents_EventProvider : _IGalmeZoControlEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Held weakly so this provider does not keep the COM component alive. Init reads its
        /// Target, so the component must still be reachable when the first handler is added, and
        /// again whenever a handler is added after every handler was removed.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;

        /// <summary>
        /// Holds one _IGalmeZoControlEvents_SinkHelper per successful add_ call across all event
        /// kinds, in subscription order. It is null before the first add and again after the last
        /// remaining helper is removed; the remove_ methods test for that null and then do nothing.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null until Init runs, and null again after the last helper is removed and the connection
        /// point is released. Every add_ method treats this null as its signal to call Init, so
        /// this field and m_aEventSinkHelpers are set and cleared together.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called only from the add_ methods, under the instance lock, when m_ConnectionPoint is
        /// null. It asks the container for the connection point that matches the interface ID
        /// below, then starts an empty helper list; this matches the state left by a remove_ call
        /// that cleared both fields.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = default(System.Runtime.InteropServices.ComTypes.IConnectionPoint);
            // FindConnectionPoint takes the interface ID of the outgoing interface by reference,
            // so the ID is built into a local first. Changing these bytes makes the lookup target
            // a different interface.
            System.Guid g = new System.Guid(new byte[] {
                        75,
                        217,
                        155,
                        26,
                        18,
                        182,
                        194,
                        78,
                        157,
                        180,
                        15,
                        173,
                        19,
                        171,
                        51,
                        28});
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref g, out pCP);
            // Reached only when the lookup above returned normally. A failing lookup, or a
            // collected container whose Target is null, throws out of Init and leaves both fields
            // null, so the calling add_ method stops before advising.
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pCP));
            // A fresh list for the new connection point; helpers advised on a released connection
            // point are never carried over.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Subscribes handler to the PageMoved event by giving it its own sink object on the
        /// connection point. Each call adds a separate subscription, so adding the same handler
        /// twice registers two sinks and needs two remove_PageMoved calls to undo.
        /// </summary>
        public void add_PageMoved(_IGalmeZoControlEvents_PageMovedEventHandler handler)
        {
            // Locking on the instance serializes this method with every other add_ and remove_
            // method, because they all share m_ConnectionPoint and m_aEventSinkHelpers.
            lock (this)
            {
                // Null both before the first subscription and after a remove_ method released the
                // connection point, so Init runs in either case.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                // A new helper per subscription. Only its PageMoved delegate field is set here,
                // and remove_PageMoved identifies the helper by that field.
                _IGalmeZoControlEvents_SinkHelper helper = new _IGalmeZoControlEvents_SinkHelper();
                int cookie;
                // Advise hands the helper to the component as its event sink and returns a cookie
                // that identifies this one connection. If Advise throws, nothing has been added to
                // the list.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                // The cookie is kept on the helper because remove_PageMoved needs it for Unadvise.
                helper.m_dwCookie = cookie;
                helper.m_PageMovedDelegate = handler;
                // Appended to the shared list, which keeps the helper referenced from this side
                // for as long as the subscription lasts.
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Cancels one PageMoved subscription: the first helper, in subscription order, whose
        /// PageMoved delegate equals handler. Delegate equality compares target and method, so a
        /// newly created delegate for the same instance method still matches. A handler with no
        /// matching helper, a null handler, or a provider with no subscriptions leaves everything
        /// unchanged.
        /// </summary>
        public void remove_PageMoved(_IGalmeZoControlEvents_PageMovedEventHandler handler)
        {
            lock (this)
            {
                // Null before any add_ call and after the last subscription was removed; in that
                // case there is nothing to unadvise.
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Taken before any removal. It counts helpers for every event kind, not only
                    // PageMoved, and decides below whether this removal empties the list.
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    // A do-while body runs at least once, so this guard skips it when the list is
                    // empty, for example when Init succeeded but the Advise that followed threw.
                    if ((0 < helperCount))
                    {
                        do
                        {
                            // Helpers made for other events have a null PageMoved delegate and are
                            // skipped by the null test.
                            _IGalmeZoControlEvents_SinkHelper helper = ((_IGalmeZoControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_PageMovedDelegate != null) 
                                        && (helper.m_PageMovedDelegate.Equals(handler) == true)))
                            {
                                // The helper is removed from the list first and then unadvised.
                                // The loop leaves right after, so the index shift caused by
                                // RemoveAt never makes it skip an element.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // The cookie stored by add_PageMoved tells the connection point
                                // which sink to drop.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // helperCount is the count before RemoveAt. Example: with
                                // PageMoved and TextSelected subscribed, helperCount is 2, so one
                                // helper remains after this removal and the connection point stays
                                // open.
                                if ((helperCount > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    // Here the list held only this helper, so no subscription
                                    // remains. Releasing the connection point drops this side's
                                    // reference to it, and with both fields set to null the next
                                    // add_ call of any kind runs Init again.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            // Reached only for helpers that didn't match; the loop ends after the
                            // last one with nothing removed.
                            index = (index + 1);
                        }
                        while ((index < helperCount));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes to MagnificationChanged the same way add_PageMoved does, setting only the
        /// helper's MagnificationChanged delegate. It shares the connection point and helper list
        /// with every other event, so it calls Init only when no subscription of any kind is open.
        /// </summary>
        public void add_MagnificationChanged(_IGalmeZoControlEvents_MagnificationChangedEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IGalmeZoControlEvents_SinkHelper helper = new _IGalmeZoControlEvents_SinkHelper();
                int cookie;
                // A second subscription of any kind adds a new connection on the same connection
                // point rather than reusing an existing helper.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_MagnificationChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Removes the first helper whose MagnificationChanged delegate equals handler. Helpers for
        /// other events are passed over because this field is null on them.
        /// </summary>
        public void remove_MagnificationChanged(_IGalmeZoControlEvents_MagnificationChangedEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < helperCount))
                    {
                        do
                        {
                            _IGalmeZoControlEvents_SinkHelper helper = ((_IGalmeZoControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_MagnificationChangedDelegate != null) 
                                        && (helper.m_MagnificationChangedDelegate.Equals(handler) == true)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: if this was the only subscription, helperCount is 1, so
                                // the else branch releases the connection point and clears both
                                // fields.
                                if ((helperCount > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            index = (index + 1);
                        }
                        while ((index < helperCount));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes to PasswordRequired. As in the other add_ methods, the handler is stored only
        /// after Advise has returned its cookie.
        /// </summary>
        public void add_PasswordRequired(_IGalmeZoControlEvents_PasswordRequiredEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IGalmeZoControlEvents_SinkHelper helper = new _IGalmeZoControlEvents_SinkHelper();
                int cookie;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_PasswordRequiredDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Cancels one PasswordRequired subscription; when several equal handlers exist, each call
        /// removes only the earliest-added one.
        /// </summary>
        public void remove_PasswordRequired(_IGalmeZoControlEvents_PasswordRequiredEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < helperCount))
                    {
                        do
                        {
                            _IGalmeZoControlEvents_SinkHelper helper = ((_IGalmeZoControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_PasswordRequiredDelegate != null) 
                                        && (helper.m_PasswordRequiredDelegate.Equals(handler) == true)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((helperCount > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    // Reached when the list held a single helper. The next add_
                                    // method of any kind then sees m_ConnectionPoint as null and
                                    // runs Init again.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            index = (index + 1);
                        }
                        while ((index < helperCount));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes to TextSelected with its own helper and cookie.
        /// </summary>
        public void add_TextSelected(_IGalmeZoControlEvents_TextSelectedEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IGalmeZoControlEvents_SinkHelper helper = new _IGalmeZoControlEvents_SinkHelper();
                int cookie;
                // If Advise throws, the helper is dropped and the list is unchanged, so no remove
                // call is needed.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_TextSelectedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Cancels one TextSelected subscription. The search stops at the first match, so duplicate
        /// subscriptions stay active until further calls remove them.
        /// </summary>
        public void remove_TextSelected(_IGalmeZoControlEvents_TextSelectedEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < helperCount))
                    {
                        do
                        {
                            _IGalmeZoControlEvents_SinkHelper helper = ((_IGalmeZoControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // The null test guards the Equals call and excludes helpers made for
                            // other events.
                            if (((helper.m_TextSelectedDelegate != null) 
                                        && (helper.m_TextSelectedDelegate.Equals(handler) == true)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((helperCount > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            index = (index + 1);
                        }
                        while ((index < helperCount));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes to NavigatorSwitched. This is the only place that sets a helper's
        /// NavigatorSwitched delegate, which remove_NavigatorSwitched then searches for.
        /// </summary>
        public void add_NavigatorSwitched(_IGalmeZoControlEvents_NavigatorSwitchedEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IGalmeZoControlEvents_SinkHelper helper = new _IGalmeZoControlEvents_SinkHelper();
                int cookie;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_NavigatorSwitchedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Cancels one NavigatorSwitched subscription, unadvising its cookie before deciding
        /// whether the connection point can be released.
        /// </summary>
        public void remove_NavigatorSwitched(_IGalmeZoControlEvents_NavigatorSwitchedEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < helperCount))
                    {
                        do
                        {
                            _IGalmeZoControlEvents_SinkHelper helper = ((_IGalmeZoControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_NavigatorSwitchedDelegate != null) 
                                        && (helper.m_NavigatorSwitchedDelegate.Equals(handler) == true)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // True whenever any other subscription, for this event or another,
                                // was in the list before this removal.
                                if ((helperCount > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            index = (index + 1);
                        }
                        while ((index < helperCount));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes to RenderingWarning through a new helper advised on the shared connection
        /// point.
        /// </summary>
        public void add_RenderingWarning(_IGalmeZoControlEvents_RenderingWarningEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IGalmeZoControlEvents_SinkHelper helper = new _IGalmeZoControlEvents_SinkHelper();
                int cookie;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_RenderingWarningDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Cancels one RenderingWarning subscription; nothing happens when no helper holds an equal
        /// delegate.
        /// </summary>
        public void remove_RenderingWarning(_IGalmeZoControlEvents_RenderingWarningEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < helperCount))
                    {
                        do
                        {
                            _IGalmeZoControlEvents_SinkHelper helper = ((_IGalmeZoControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_RenderingWarningDelegate != null) 
                                        && (helper.m_RenderingWarningDelegate.Equals(handler) == true)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((helperCount > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    // Released only when no helper of any kind remains, because
                                    // all helpers are advised on this one connection point.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            index = (index + 1);
                        }
                        while ((index < helperCount));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes to EnableUndo. The helper joins the list only after Advise succeeded, so
        /// every listed helper carries a cookie from Advise.
        /// </summary>
        public void add_EnableUndo(_IGalmeZoControlEvents_EnableUndoEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IGalmeZoControlEvents_SinkHelper helper = new _IGalmeZoControlEvents_SinkHelper();
                int cookie;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_EnableUndoDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Cancels one EnableUndo subscription by matching the helper's EnableUndo delegate and
        /// unadvising its cookie.
        /// </summary>
        public void remove_EnableUndo(_IGalmeZoControlEvents_EnableUndoEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Counts subscriptions of all kinds, so the last-helper check below applies
                    // across every event.
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < helperCount))
                    {
                        do
                        {
                            _IGalmeZoControlEvents_SinkHelper helper = ((_IGalmeZoControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_EnableUndoDelegate != null) 
                                        && (helper.m_EnableUndoDelegate.Equals(handler) == true)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((helperCount > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            index = (index + 1);
                        }
                        while ((index < helperCount));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes to PageEdited. Like every add_ method, it may be called again after all
        /// subscriptions were removed, in which case Init looks up the connection point afresh.
        /// </summary>
        public void add_PageEdited(_IGalmeZoControlEvents_PageEditedEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IGalmeZoControlEvents_SinkHelper helper = new _IGalmeZoControlEvents_SinkHelper();
                int cookie;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_PageEditedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Cancels one PageEdited subscription; the index walk covers helpers of all events in
        /// subscription order.
        /// </summary>
        public void remove_PageEdited(_IGalmeZoControlEvents_PageEditedEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < helperCount))
                    {
                        do
                        {
                            _IGalmeZoControlEvents_SinkHelper helper = ((_IGalmeZoControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_PageEditedDelegate != null) 
                                        && (helper.m_PageEditedDelegate.Equals(handler) == true)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((helperCount > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    // With no helper left, the released connection point is also
                                    // dropped from this field, so a later remove_ call finds the
                                    // list null and returns at once.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            index = (index + 1);
                        }
                        while ((index < helperCount));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes to URIActionClicked through its own helper; only this event's delegate field
        /// is filled in.
        /// </summary>
        public void add_URIActionClicked(_IGalmeZoControlEvents_URIActionClickedEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IGalmeZoControlEvents_SinkHelper helper = new _IGalmeZoControlEvents_SinkHelper();
                int cookie;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_URIActionClickedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Cancels one URIActionClicked subscription, matching by delegate equality rather than by
        /// reference.
        /// </summary>
        public void remove_URIActionClicked(_IGalmeZoControlEvents_URIActionClickedEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < helperCount))
                    {
                        do
                        {
                            _IGalmeZoControlEvents_SinkHelper helper = ((_IGalmeZoControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_URIActionClickedDelegate != null) 
                                        && (helper.m_URIActionClickedDelegate.Equals(handler) == true)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: helpers for PageMoved, URIActionClicked and
                                // PrintingPage give helperCount 3. Removing URIActionClicked
                                // leaves two helpers and keeps the connection point.
                                if ((helperCount > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            index = (index + 1);
                        }
                        while ((index < helperCount));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes to ProcessingTimeout; Init runs first only when no connection point is
        /// currently held.
        /// </summary>
        public void add_ProcessingTimeout(_IGalmeZoControlEvents_ProcessingTimeoutEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IGalmeZoControlEvents_SinkHelper helper = new _IGalmeZoControlEvents_SinkHelper();
                int cookie;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ProcessingTimeoutDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Cancels one ProcessingTimeout subscription and, if it was the last subscription of any
        /// event, releases the connection point.
        /// </summary>
        public void remove_ProcessingTimeout(_IGalmeZoControlEvents_ProcessingTimeoutEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < helperCount))
                    {
                        do
                        {
                            _IGalmeZoControlEvents_SinkHelper helper = ((_IGalmeZoControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_ProcessingTimeoutDelegate != null) 
                                        && (helper.m_ProcessingTimeoutDelegate.Equals(handler) == true)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((helperCount > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            index = (index + 1);
                        }
                        while ((index < helperCount));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes to ProcessingPage with a new helper and its own cookie.
        /// </summary>
        public void add_ProcessingPage(_IGalmeZoControlEvents_ProcessingPageEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IGalmeZoControlEvents_SinkHelper helper = new _IGalmeZoControlEvents_SinkHelper();
                int cookie;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ProcessingPageDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Cancels one ProcessingPage subscription; a handler never added here, or added for a
        /// different event, finds no match.
        /// </summary>
        public void remove_ProcessingPage(_IGalmeZoControlEvents_ProcessingPageEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < helperCount))
                    {
                        do
                        {
                            _IGalmeZoControlEvents_SinkHelper helper = ((_IGalmeZoControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_ProcessingPageDelegate != null) 
                                        && (helper.m_ProcessingPageDelegate.Equals(handler) == true)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((helperCount > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            index = (index + 1);
                        }
                        while ((index < helperCount));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes to ProcessingPageResult; the stored handler and cookie live on the helper,
        /// not in fields of this class.
        /// </summary>
        public void add_ProcessingPageResult(_IGalmeZoControlEvents_ProcessingPageResultEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IGalmeZoControlEvents_SinkHelper helper = new _IGalmeZoControlEvents_SinkHelper();
                int cookie;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ProcessingPageResultDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Cancels one ProcessingPageResult subscription by searching the shared list from the
        /// oldest helper.
        /// </summary>
        public void remove_ProcessingPageResult(_IGalmeZoControlEvents_ProcessingPageResultEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < helperCount))
                    {
                        do
                        {
                            _IGalmeZoControlEvents_SinkHelper helper = ((_IGalmeZoControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_ProcessingPageResultDelegate != null) 
                                        && (helper.m_ProcessingPageResultDelegate.Equals(handler) == true)))
                            {
                                // Only the matching helper leaves the list; the others keep their
                                // cookies and stay advised.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((helperCount > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            index = (index + 1);
                        }
                        while ((index < helperCount));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes to PrintingPage, following the same advise-then-record steps as the other
        /// add_ methods.
        /// </summary>
        public void add_PrintingPage(_IGalmeZoControlEvents_PrintingPageEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IGalmeZoControlEvents_SinkHelper helper = new _IGalmeZoControlEvents_SinkHelper();
                int cookie;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_PrintingPageDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Cancels one PrintingPage subscription, scanning from the oldest helper.
        /// </summary>
        public void remove_PrintingPage(_IGalmeZoControlEvents_PrintingPageEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < helperCount))
                    {
                        do
                        {
                            _IGalmeZoControlEvents_SinkHelper helper = ((_IGalmeZoControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_PrintingPageDelegate != null) 
                                        && (helper.m_PrintingPageDelegate.Equals(handler) == true)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((helperCount > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            index = (index + 1);
                        }
                        while ((index < helperCount));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes to ViewMoved; two different handlers produce two helpers, and each can be
        /// removed on its own.
        /// </summary>
        public void add_ViewMoved(_IGalmeZoControlEvents_ViewMovedEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IGalmeZoControlEvents_SinkHelper helper = new _IGalmeZoControlEvents_SinkHelper();
                int cookie;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ViewMovedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Cancels one ViewMoved subscription by unadvising the cookie saved on its helper.
        /// </summary>
        public void remove_ViewMoved(_IGalmeZoControlEvents_ViewMovedEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < helperCount))
                    {
                        do
                        {
                            _IGalmeZoControlEvents_SinkHelper helper = ((_IGalmeZoControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_ViewMovedDelegate != null) 
                                        && (helper.m_ViewMovedDelegate.Equals(handler) == true)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((helperCount > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            index = (index + 1);
                        }
                        while ((index < helperCount));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes to ViewRotateChanged through a helper whose ViewRotateChanged delegate is the
        /// only one set.
        /// </summary>
        public void add_ViewRotateChanged(_IGalmeZoControlEvents_ViewRotateChangedEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IGalmeZoControlEvents_SinkHelper helper = new _IGalmeZoControlEvents_SinkHelper();
                int cookie;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ViewRotateChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Cancels one ViewRotateChanged subscription; with no match, the loop runs up to
        /// helperCount and exits without changes.
        /// </summary>
        public void remove_ViewRotateChanged(_IGalmeZoControlEvents_ViewRotateChangedEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < helperCount))
                    {
                        do
                        {
                            _IGalmeZoControlEvents_SinkHelper helper = ((_IGalmeZoControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_ViewRotateChangedDelegate != null) 
                                        && (helper.m_ViewRotateChangedDelegate.Equals(handler) == true)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((helperCount > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            index = (index + 1);
                        }
                        while ((index < helperCount));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes to CatalogParsed. As with every add_ method, the lock keeps a concurrent
        /// remove_ call from releasing the connection point partway through this call.
        /// </summary>
        public void add_CatalogParsed(_IGalmeZoControlEvents_CatalogParsedEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IGalmeZoControlEvents_SinkHelper helper = new _IGalmeZoControlEvents_SinkHelper();
                int cookie;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_CatalogParsedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Cancels one CatalogParsed subscription, using the same first-match search and
        /// last-helper release as the other remove_ methods.
        /// </summary>
        public void remove_CatalogParsed(_IGalmeZoControlEvents_CatalogParsedEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < helperCount))
                    {
                        do
                        {
                            _IGalmeZoControlEvents_SinkHelper helper = ((_IGalmeZoControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_CatalogParsedDelegate != null) 
                                        && (helper.m_CatalogParsedDelegate.Equals(handler) == true)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((helperCount > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    // The last subscription was removed, so the connection point
                                    // is released and both fields cleared, leaving the provider as
                                    // it was right after construction.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            index = (index + 1);
                        }
                        while ((index < helperCount));
                    }
                }
            }
        }

        /// <summary>
        /// Takes the component that exposes the events. The cast throws InvalidCastException if
        /// container does not implement IConnectionPointContainer, and no connection point is
        /// looked up until the first add_ call.
        /// </summary>
        public _IGalmeZoControlEvents_EventProvider(object container)
        {
            // Held weakly so that the provider's lifetime does not extend the component's.
            this.m_wkConnectionPointContainer = new System.WeakReference(((IConnectionPointContainer)(container)));
        }

        /// <summary>
        /// Runs finalization cleanup now instead of waiting for the garbage collector.
        /// </summary>
        public void Dispose()
        {
            // C# can't call a finalizer directly, so it is invoked through reflection on the
            // Object.Finalize method; invoking a virtual method this way dispatches to the most
            // derived override for this instance.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Stops the collector from running the finalizer a second time after it already ran
            // above.
            System.GC.SuppressFinalize(this);
        }
    }
}
