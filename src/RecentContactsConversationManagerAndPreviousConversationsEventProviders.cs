/*
 * Bridges COM connection-point callbacks to .NET events for three separate sources, with one
 * provider class per source. Each provider wraps an object that must implement
 * IConnectionPointContainer. On the first handler subscription it asks that object for one
 * connection point. It then gives every subscribed handler its own sink helper, advises that sink
 * on the point, and keeps the returned cookie in the sink. All events of a provider share one sink
 * list and one connection point, guarded by locking on the provider. Removing the last remaining
 * sink releases the point, so a later subscription runs Init again.
 */
namespace UCCollaborationLib
{
    using System;
    using System.Threading;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)))]
    [System.Runtime.InteropServices.ComVisible(false)]

    internal sealed partial class _IRecentContactsEvents_EventProvider : _IRecentContactsEvents_Event, IDisposable
    {

        /// <summary>
        /// Lazily connects to the source: it looks up the connection point for one outgoing
        /// interface and starts an empty sink list. Every add accessor calls it while holding the
        /// provider's lock, and only when m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {

            // This IID selects which of the container's connection points is returned; the other
            // providers below do the same lookup with their own IIDs.
            Guid aGuid = new Guid(0x011b320c, 0x9ac1, 0x4dde, 0xb5, 0x95, 0x3d, 0x00, 0x14, 0x47, 0x2e, 0x2f);
            // FindConnectionPoint in the ComTypes interface returns void, so a failing HRESULT
            // arrives as an exception. In that case m_ConnectionPoint stays null and the list is
            // not created, so the next add tries Init again.
            m_ConnectionPointContainer.FindConnectionPoint(ref aGuid, out m_ConnectionPoint);
            // A new list is made on every Init because the remove accessors set it to null once
            // the last sink is gone.
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// The event source, cast and stored by the constructor. It is only used to find the
        /// connection point and is not released by this class.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per subscribed handler, across all three events of this provider.
        /// It is null before the first add and again after the last sink is removed.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// A null value means "not connected". The add accessors test it to decide whether Init
        /// must run first.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        public event _IRecentContactsEvents_OnNameChangedEventHandler OnNameChanged
        {
            add
            {
                // Locking on the provider itself serializes every add and remove of all three
                // events, because they all read and change the shared list and connection point.
                Monitor.Enter(this);
                try
                {
                    // Null here means either that nothing has been subscribed yet or that the last
                    // sink was removed and the point released.
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    // Each subscription gets its own sink. Adding two handlers, even the same
                    // delegate twice, makes two separate Advise connections and two list entries.
                    _IRecentContactsEvents_SinkHelper aSink = new _IRecentContactsEvents_SinkHelper();
                    Int32 aCookie = 0;
                    // Advise registers the sink with the source and returns a cookie that names
                    // this connection. If Advise throws, the sink is never added to the list, and
                    // the finally block still releases the lock.
                    m_ConnectionPoint.Advise(aSink, out aCookie);
                    // The cookie is kept on the sink because Unadvise in the remove accessor needs
                    // it to end exactly this connection.
                    aSink.m_dwCookie = aCookie;
                    // Only this event's delegate field is set. The sink's fields for the other
                    // events stay null, and the remove accessors rely on that when they match
                    // sinks.
                    aSink.m_OnNameChangedDelegate = value;
                    m_aEventSinkHelpers.Add(aSink);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    // With no list, nothing is subscribed, so the remove does nothing. Removing a
                    // delegate that is not found in the list also leaves everything unchanged.
                    if (m_aEventSinkHelpers != null)
                    {
                        // The count is read before any RemoveAt. It serves both as the loop bound
                        // and as the test for whether this is the last sink.
                        Int32 aCount = m_aEventSinkHelpers.Count;
                        for (Int32 i = 0; i < aCount; i++)
                        {
                            // The list holds only this provider's sink helper type, because the
                            // add accessors are the only code shown that fills it.
                            _IRecentContactsEvents_SinkHelper aSink = (_IRecentContactsEvents_SinkHelper)m_aEventSinkHelpers[i];
                            // The null check skips sinks that were created for OnContactAdded or
                            // OnContactRemoved. Delegate.Equals matches on the same target and
                            // method, so a new delegate built over the same method and instance
                            // also matches.
                            if (aSink.m_OnNameChangedDelegate != null && aSink.m_OnNameChangedDelegate.Equals(value))
                            {
                                // The sink leaves the list before Unadvise is called. As a result,
                                // a later search never sees it, even if the source still delivers
                                // a call in flight.
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(aSink.m_dwCookie);
                                // aCount is the size before removal. For example, with one
                                // OnNameChanged and one OnContactAdded handler, removing the first
                                // sees aCount 2 and keeps the point. Removing the second then sees
                                // aCount 1 and disconnects.
                                if (aCount == 1)
                                {
                                    // This drops the runtime callable wrapper's reference to the
                                    // connection point, so the provider no longer keeps it alive
                                    // while idle.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    // Nulling both fields returns the provider to its initial
                                    // state, so the next add runs Init and looks up the point
                                    // again.
                                    m_aEventSinkHelpers = null;
                                }
                                // Only the first match is removed, so a handler added twice needs
                                // two removes. The break also matters because aCount is now stale.
                                // For example, with count 2 and a match at 0, continuing would
                                // read index 1 of a one-item list and throw
                                // ArgumentOutOfRangeException.
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// This event uses the same sink list and connection point as OnNameChanged. The only
        /// difference is that it stores and matches the sink's OnContactAdded delegate field.
        /// </summary>
        public event _IRecentContactsEvents_OnContactAddedEventHandler OnContactAdded
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    _IRecentContactsEvents_SinkHelper aSink = new _IRecentContactsEvents_SinkHelper();
                    Int32 aCookie = 0;
                    m_ConnectionPoint.Advise(aSink, out aCookie);
                    aSink.m_dwCookie = aCookie;
                    // This is the only delegate field set on this sink, so the OnNameChanged and
                    // OnContactRemoved removers never match it.
                    aSink.m_OnContactAddedDelegate = value;
                    m_aEventSinkHelpers.Add(aSink);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        Int32 aCount = m_aEventSinkHelpers.Count;
                        for (Int32 i = 0; i < aCount; i++)
                        {
                            _IRecentContactsEvents_SinkHelper aSink = (_IRecentContactsEvents_SinkHelper)m_aEventSinkHelpers[i];
                            // Matching only this field means removing a handler from
                            // OnContactAdded cannot disconnect a sink that serves another event,
                            // even if the same delegate object is stored there.
                            if (aSink.m_OnContactAddedDelegate != null && aSink.m_OnContactAddedDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(aSink.m_dwCookie);
                                if (aCount == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// This event follows the same pattern as the two above, matching on the sink's
        /// OnContactRemoved field.
        /// </summary>
        public event _IRecentContactsEvents_OnContactRemovedEventHandler OnContactRemoved
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    _IRecentContactsEvents_SinkHelper aSink = new _IRecentContactsEvents_SinkHelper();
                    Int32 aCookie = 0;
                    m_ConnectionPoint.Advise(aSink, out aCookie);
                    aSink.m_dwCookie = aCookie;
                    aSink.m_OnContactRemovedDelegate = value;
                    m_aEventSinkHelpers.Add(aSink);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        Int32 aCount = m_aEventSinkHelpers.Count;
                        for (Int32 i = 0; i < aCount; i++)
                        {
                            _IRecentContactsEvents_SinkHelper aSink = (_IRecentContactsEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (aSink.m_OnContactRemovedDelegate != null && aSink.m_OnContactRemovedDelegate.Equals(value))
                            {
                                // Removal happens under the same lock as the adds, so the index i
                                // found by the search is still valid when RemoveAt runs.
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(aSink.m_dwCookie);
                                if (aCount == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if the object does not implement
        /// IConnectionPointContainer. No COM call is made until the first handler is added.
        /// </summary>
        public _IRecentContactsEvents_EventProvider(object container)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        /// <summary>
        /// Runs this object's Finalize method directly, then tells the GC not to run the finalizer
        /// again for this instance.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }


    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)))]
    [System.Runtime.InteropServices.ComVisible(false)]

    internal sealed partial class _IConversationManagerEvents_EventProvider : _IConversationManagerEvents_Event, IDisposable
    {

        /// <summary>
        /// Does the same lazy connection as the first provider, but for the conversation manager's
        /// outgoing interface, and with a list holding this provider's sink helper type.
        /// </summary>
        private void Init()
        {

            // This IID picks the connection point for this source. Changing it would connect the
            // sinks to a different outgoing interface.
            Guid aGuid = new Guid(0x25025b1b, 0x0084, 0x44d1, 0xb3, 0x83, 0x9f, 0xfc, 0x9a, 0x99, 0xab, 0xcd);
            m_ConnectionPointContainer.FindConnectionPoint(ref aGuid, out m_ConnectionPoint);
            // The list is created only after the lookup succeeds, so a thrown lookup leaves both
            // fields null.
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// This is the constructor's cast of the source object, and Init relies on it being set.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds sinks for OnConversationAdded, OnConversationRemoved and OnSummarizerStatesChanged
        /// together, so the last-sink check counts handlers across all three events.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Subscribing connects the provider if needed and advises a new sink that carries only
        /// this handler.
        /// </summary>
        public event _IConversationManagerEvents_OnConversationAddedEventHandler OnConversationAdded
        {
            add
            {
                // The lock must cover Init as well as Advise. Otherwise two first subscribers on
                // different threads could each run Init and overwrite each other's connection
                // point and list.
                Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    // A fresh sink per handler means removing one handler never affects another
                    // handler's connection.
                    _IConversationManagerEvents_SinkHelper aSink = new _IConversationManagerEvents_SinkHelper();
                    Int32 aCookie = 0;
                    // The point is non-null here because it was either already connected or Init
                    // just set it. If Init had thrown, control would not have reached this line.
                    m_ConnectionPoint.Advise(aSink, out aCookie);
                    aSink.m_dwCookie = aCookie;
                    aSink.m_OnConversationAddedDelegate = value;
                    m_aEventSinkHelpers.Add(aSink);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    // A null list covers both "never subscribed" and "everything already removed",
                    // and both leave remove as a no-op.
                    if (m_aEventSinkHelpers != null)
                    {
                        Int32 aCount = m_aEventSinkHelpers.Count;
                        for (Int32 i = 0; i < aCount; i++)
                        {
                            _IConversationManagerEvents_SinkHelper aSink = (_IConversationManagerEvents_SinkHelper)m_aEventSinkHelpers[i];
                            // Sinks built for the other two events have a null field here, so they
                            // are skipped instead of calling Equals on null.
                            if (aSink.m_OnConversationAddedDelegate != null && aSink.m_OnConversationAddedDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(aSink.m_dwCookie);
                                // For example, if three sinks exist (one per event), removing any
                                // one sees aCount 3, so the point stays connected until only one
                                // sink is left.
                                if (aCount == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // The break stops after the first match because the list has
                                // shrunk and the loop bound no longer reflects it.
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// This event follows the same add and remove pattern, storing and matching the sink's
        /// OnConversationRemoved field.
        /// </summary>
        public event _IConversationManagerEvents_OnConversationRemovedEventHandler OnConversationRemoved
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    _IConversationManagerEvents_SinkHelper aSink = new _IConversationManagerEvents_SinkHelper();
                    Int32 aCookie = 0;
                    m_ConnectionPoint.Advise(aSink, out aCookie);
                    aSink.m_dwCookie = aCookie;
                    // The cookie is stored before this field is set, and both are set before the
                    // sink enters the list, so any sink the remover finds already has its cookie.
                    aSink.m_OnConversationRemovedDelegate = value;
                    m_aEventSinkHelpers.Add(aSink);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        Int32 aCount = m_aEventSinkHelpers.Count;
                        for (Int32 i = 0; i < aCount; i++)
                        {
                            _IConversationManagerEvents_SinkHelper aSink = (_IConversationManagerEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (aSink.m_OnConversationRemovedDelegate != null && aSink.m_OnConversationRemovedDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(aSink.m_dwCookie);
                                if (aCount == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// This event follows the same pattern again, using the sink's OnSummarizerStatesChanged
        /// field.
        /// </summary>
        public event _IConversationManagerEvents_OnSummarizerStatesChangedEventHandler OnSummarizerStatesChanged
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    _IConversationManagerEvents_SinkHelper aSink = new _IConversationManagerEvents_SinkHelper();
                    Int32 aCookie = 0;
                    m_ConnectionPoint.Advise(aSink, out aCookie);
                    aSink.m_dwCookie = aCookie;
                    aSink.m_OnSummarizerStatesChangedDelegate = value;
                    m_aEventSinkHelpers.Add(aSink);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        Int32 aCount = m_aEventSinkHelpers.Count;
                        for (Int32 i = 0; i < aCount; i++)
                        {
                            _IConversationManagerEvents_SinkHelper aSink = (_IConversationManagerEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (aSink.m_OnSummarizerStatesChangedDelegate != null && aSink.m_OnSummarizerStatesChangedDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(aSink.m_dwCookie);
                                if (aCount == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    // After this, the next add on any of this provider's three
                                    // events runs Init again.
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// The constructor only stores the source. A wrong type fails here, at construction, rather
        /// than at the first subscription.
        /// </summary>
        public _IConversationManagerEvents_EventProvider(object container)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        /// <summary>
        /// Runs Finalize directly and then suppresses it, so the finalizer does not run a second
        /// time later.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }


    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)))]
    [System.Runtime.InteropServices.ComVisible(false)]

    internal sealed partial class _IPreviousConversationsManagerEvents_EventProvider : _IPreviousConversationsManagerEvents_Event, IDisposable
    {

        /// <summary>
        /// Does the same lazy connection for the previous-conversations source. This provider's
        /// five events all share the list created here.
        /// </summary>
        private void Init()
        {

            // This IID identifies the outgoing interface whose connection point the sinks are
            // advised on.
            Guid aGuid = new Guid(0xd992371e, 0x5161, 0x453b, 0x97, 0xe6, 0x6e, 0x7c, 0x67, 0xbc, 0x07, 0x5e);
            m_ConnectionPointContainer.FindConnectionPoint(ref aGuid, out m_ConnectionPoint);
            // Because this list is shared by all five events, its Count is the total number of
            // live subscriptions on this provider.
            m_aEventSinkHelpers = new ArrayList();
        }

        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Stays null until the first add succeeds in Init, and becomes null again after the last
        /// remove.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Subscribing to this event connects the provider on first use and advises one sink that
        /// carries only this handler.
        /// </summary>
        public event _IPreviousConversationsManagerEvents_OnConnectionStateChangedEventHandler OnConnectionStateChanged
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    // The new sink is advised before it is stored. If Advise throws, the list has
                    // no entry without a cookie.
                    _IPreviousConversationsManagerEvents_SinkHelper aSink = new _IPreviousConversationsManagerEvents_SinkHelper();
                    Int32 aCookie = 0;
                    m_ConnectionPoint.Advise(aSink, out aCookie);
                    aSink.m_dwCookie = aCookie;
                    // Only this field is set. The other four events' removers test their own
                    // fields, which stay null on this sink.
                    aSink.m_OnConnectionStateChangedDelegate = value;
                    m_aEventSinkHelpers.Add(aSink);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        Int32 aCount = m_aEventSinkHelpers.Count;
                        for (Int32 i = 0; i < aCount; i++)
                        {
                            _IPreviousConversationsManagerEvents_SinkHelper aSink = (_IPreviousConversationsManagerEvents_SinkHelper)m_aEventSinkHelpers[i];
                            // Matches only sinks created by this event's add accessor whose
                            // delegate equals the one being removed.
                            if (aSink.m_OnConnectionStateChangedDelegate != null && aSink.m_OnConnectionStateChangedDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(aSink.m_dwCookie);
                                if (aCount == 1)
                                {
                                    // This runs only when the removed sink was the sole entry
                                    // across all five events.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// This event follows the same pattern, matching on the sink's
        /// OnNewItemCountSinceLastResetChanged field.
        /// </summary>
        public event _IPreviousConversationsManagerEvents_OnNewItemCountSinceLastResetChangedEventHandler OnNewItemCountSinceLastResetChanged
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    _IPreviousConversationsManagerEvents_SinkHelper aSink = new _IPreviousConversationsManagerEvents_SinkHelper();
                    Int32 aCookie = 0;
                    m_ConnectionPoint.Advise(aSink, out aCookie);
                    aSink.m_dwCookie = aCookie;
                    aSink.m_OnNewItemCountSinceLastResetChangedDelegate = value;
                    m_aEventSinkHelpers.Add(aSink);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            // Removing a handler that was never added, or removing after every sink is gone,
            // leaves the provider unchanged.
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        Int32 aCount = m_aEventSinkHelpers.Count;
                        for (Int32 i = 0; i < aCount; i++)
                        {
                            _IPreviousConversationsManagerEvents_SinkHelper aSink = (_IPreviousConversationsManagerEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (aSink.m_OnNewItemCountSinceLastResetChangedDelegate != null && aSink.m_OnNewItemCountSinceLastResetChangedDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(aSink.m_dwCookie);
                                if (aCount == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// This event follows the same add and remove pattern, using the sink's OnItemsAdded field.
        /// </summary>
        public event _IPreviousConversationsManagerEvents_OnItemsAddedEventHandler OnItemsAdded
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    _IPreviousConversationsManagerEvents_SinkHelper aSink = new _IPreviousConversationsManagerEvents_SinkHelper();
                    Int32 aCookie = 0;
                    m_ConnectionPoint.Advise(aSink, out aCookie);
                    aSink.m_dwCookie = aCookie;
                    aSink.m_OnItemsAddedDelegate = value;
                    m_aEventSinkHelpers.Add(aSink);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        Int32 aCount = m_aEventSinkHelpers.Count;
                        for (Int32 i = 0; i < aCount; i++)
                        {
                            _IPreviousConversationsManagerEvents_SinkHelper aSink = (_IPreviousConversationsManagerEvents_SinkHelper)m_aEventSinkHelpers[i];
                            // A handler subscribed to several of this provider's events has one
                            // sink per event. This test picks only the sink made for OnItemsAdded.
                            if (aSink.m_OnItemsAddedDelegate != null && aSink.m_OnItemsAddedDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(aSink.m_dwCookie);
                                if (aCount == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// This event follows the same pattern, using the sink's OnItemsRemoved field.
        /// </summary>
        public event _IPreviousConversationsManagerEvents_OnItemsRemovedEventHandler OnItemsRemoved
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    _IPreviousConversationsManagerEvents_SinkHelper aSink = new _IPreviousConversationsManagerEvents_SinkHelper();
                    Int32 aCookie = 0;
                    m_ConnectionPoint.Advise(aSink, out aCookie);
                    aSink.m_dwCookie = aCookie;
                    aSink.m_OnItemsRemovedDelegate = value;
                    m_aEventSinkHelpers.Add(aSink);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        Int32 aCount = m_aEventSinkHelpers.Count;
                        for (Int32 i = 0; i < aCount; i++)
                        {
                            _IPreviousConversationsManagerEvents_SinkHelper aSink = (_IPreviousConversationsManagerEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (aSink.m_OnItemsRemovedDelegate != null && aSink.m_OnItemsRemovedDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                // Unadvise uses the cookie stored when this sink was added, which
                                // ends exactly this handler's connection.
                                m_ConnectionPoint.Unadvise(aSink.m_dwCookie);
                                if (aCount == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// This event follows the same pattern, using the sink's OnItemsModified field.
        /// </summary>
        public event _IPreviousConversationsManagerEvents_OnItemsModifiedEventHandler OnItemsModified
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    _IPreviousConversationsManagerEvents_SinkHelper aSink = new _IPreviousConversationsManagerEvents_SinkHelper();
                    Int32 aCookie = 0;
                    m_ConnectionPoint.Advise(aSink, out aCookie);
                    aSink.m_dwCookie = aCookie;
                    aSink.m_OnItemsModifiedDelegate = value;
                    m_aEventSinkHelpers.Add(aSink);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        Int32 aCount = m_aEventSinkHelpers.Count;
                        for (Int32 i = 0; i < aCount; i++)
                        {
                            _IPreviousConversationsManagerEvents_SinkHelper aSink = (_IPreviousConversationsManagerEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if (aSink.m_OnItemsModifiedDelegate != null && aSink.m_OnItemsModifiedDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(aSink.m_dwCookie);
                                // For example, with only this handler subscribed, aCount is 1, so
                                // after Unadvise the point is released and both fields are reset.
                                if (aCount == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Leaving the loop here avoids reading past the shrunk list, and
                                // it removes only one subscription per call.
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// The constructor stores the source for Init. Nothing is connected until a handler is
        /// added to one of the five events.
        /// </summary>
        public _IPreviousConversationsManagerEvents_EventProvider(object container)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        /// <summary>
        /// Runs this object's Finalize method and then suppresses the finalizer so the GC does not
        /// repeat it.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
