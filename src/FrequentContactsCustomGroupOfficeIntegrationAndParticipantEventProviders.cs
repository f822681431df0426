/*
 * Connects COM connection-point events to .NET delegates for four event sources: frequent
 * contacts, custom groups, Office integration and participants. Each provider wraps a source that
 * must implement IConnectionPointContainer. On the first handler added, it looks up the connection
 * point for one fixed interface ID and creates a list of sink helpers. Every add creates a new
 * sink, advises it, and stores the returned cookie and the one delegate in it. Every remove
 * unadvises the first sink whose delegate for that event equals the handler, and releases the
 * connection point once the list is empty, so a later add looks it up again. Adds and removes on
 * one provider all lock on the provider object.
 */
namespace UCCollaborationLib {
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    internal sealed partial class _IFrequentContactsEvents_EventProvider : _IFrequentContactsEvents_Event, IDisposable {
        /// <summary>
        /// The COM source from the constructor; only Init uses it, to locate the connection point.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// The advised sink helpers, one per added handler, shared by all events of this class. It
        /// is null before the first add and again after the last remove empties it.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not yet looked up or already released; each add method tests this field to
        /// decide whether Init must run first.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Runs under the lock from an add method when m_ConnectionPoint is null. It finds the
        /// connection point for this class's event interface and starts an empty sink list. A
        /// failing HRESULT from FindConnectionPoint surfaces as an exception, so the add throws
        /// before any sink is created.
        /// </summary>
        private void Init() {
            // The Guid(byte[]) constructor needs exactly 16 bytes and reads them in Guid's own
            // byte layout.
            Guid iid = new Guid(new byte[] {146,108,24,170,30,24,127,65,177,80,252,160,243,103,224,252});
            m_ConnectionPointContainer.FindConnectionPoint(ref iid, out m_ConnectionPoint);
            // A new list is made on every Init, so a list cleared by the last remove is never
            // reused.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each call creates its own sink and its own Advise. Adding the same handler twice
        /// therefore gives two subscriptions and two callbacks for each event.
        /// </summary>
        public void add_OnNameChanged(_IFrequentContactsEvents_OnNameChangedEventHandler handler) {
            _IFrequentContactsEvents_SinkHelper eventSink;
            int cookie;
            // The lock covers every add and remove of this provider, because all events share the
            // list and the connection point.
            System.Threading.Monitor.Enter(this);
            try {
                // This is true on the first add, and again on the first add after the last remove
                // released everything.
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                eventSink = new _IFrequentContactsEvents_SinkHelper();
                // Advise registers the sink with the COM source and returns a cookie for this one
                // subscription; Unadvise needs that cookie later.
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                // Only this event's delegate is set. The sink's fields for the other events stay
                // null, which is why each remove method checks its own field for null.
                eventSink.m_OnNameChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes at most one subscription: the first sink, in add order, whose name-changed
        /// delegate equals the handler. Delegate Equals compares target and method, so a new
        /// delegate built from the same instance and method matches. A handler that was never
        /// added, or a remove before any add, changes nothing.
        /// </summary>
        public void remove_OnNameChanged(_IFrequentContactsEvents_OnNameChangedEventHandler handler) {
            _IFrequentContactsEvents_SinkHelper eventSink;
            int index;
            int cnt;
            System.Threading.Monitor.Enter(this);
            try {
                // Null when nothing was ever added or everything has been released.
                if ((m_aEventSinkHelpers != null)) {
                    // cnt is the count before removal. The loop breaks right after RemoveAt, so
                    // the shifted indices are never read.
                    cnt = m_aEventSinkHelpers.Count;
                    for (index = 0; (index < cnt); index = (index + 1)) {
                        eventSink = ((_IFrequentContactsEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        // Sinks made by the other add methods sit in the same list with this field
                        // null, and the null check skips them.
                        if (eventSink.m_OnNameChangedDelegate != null && eventSink.m_OnNameChangedDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            // Uses the cookie that was stored when this sink was advised.
                            m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                            // A count of 1 means the removed sink was the last one of any event
                            // type. For example, with one name-changed sink and one contact-added
                            // sink, cnt is 2 and the connection point stays.
                            if ((cnt == 1)) {
                                // Releases the runtime callable wrapper's reference to the
                                // connection point. The fields are cleared next so that the
                                // following add runs Init again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern as add_OnNameChanged. The new sink carries only the contact-added delegate,
        /// but it joins the same list and counts toward the shared total.
        /// </summary>
        public void add_OnContactAdded(_IFrequentContactsEvents_OnContactAddedEventHandler handler) {
            _IFrequentContactsEvents_SinkHelper eventSink;
            int cookie;
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                eventSink = new _IFrequentContactsEvents_SinkHelper();
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnContactAddedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Finds the first sink whose contact-added delegate equals the handler, unadvises it and
        /// removes it from the shared list.
        /// </summary>
        public void remove_OnContactAdded(_IFrequentContactsEvents_OnContactAddedEventHandler handler) {
            _IFrequentContactsEvents_SinkHelper eventSink;
            int index;
            int cnt;
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    cnt = m_aEventSinkHelpers.Count;
                    for (index = 0; (index < cnt); index = (index + 1)) {
                        eventSink = ((_IFrequentContactsEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        // Example: handler H is added twice, giving sinks s1 and s2. One remove
                        // matches s1 at index 0, unadvises its cookie and stops, so s2 stays
                        // advised and H still runs once per event.
                        if (eventSink.m_OnContactAddedDelegate != null && eventSink.m_OnContactAddedDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                            // The connection point is released only when no sink for any event of
                            // this provider remains.
                            if ((cnt == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a contact-removed handler through a new sink. Like the other adds, it runs
        /// Init first if the connection point was never found or was released.
        /// </summary>
        public void add_OnContactRemoved(_IFrequentContactsEvents_OnContactRemovedEventHandler handler) {
            _IFrequentContactsEvents_SinkHelper eventSink;
            int cookie;
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                eventSink = new _IFrequentContactsEvents_SinkHelper();
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnContactRemovedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same matching as the other removes, but it tests only the contact-removed field.
        /// </summary>
        public void remove_OnContactRemoved(_IFrequentContactsEvents_OnContactRemovedEventHandler handler) {
            _IFrequentContactsEvents_SinkHelper eventSink;
            int index;
            int cnt;
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    cnt = m_aEventSinkHelpers.Count;
                    for (index = 0; (index < cnt); index = (index + 1)) {
                        eventSink = ((_IFrequentContactsEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        // The null check is needed because most sinks in the shared list may
                        // belong to other events.
                        if (eventSink.m_OnContactRemovedDelegate != null && eventSink.m_OnContactRemovedDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                            // Because cnt counts sinks of every event type, removing the last
                            // contact-removed handler keeps the connection point alive while other
                            // handlers remain.
                            if ((cnt == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds one position-changed subscription. If Advise throws, the sink is never added to the
        /// list and the lock is still released in finally.
        /// </summary>
        public void add_OnContactPositionChanged(_IFrequentContactsEvents_OnContactPositionChangedEventHandler handler) {
            _IFrequentContactsEvents_SinkHelper eventSink;
            int cookie;
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                eventSink = new _IFrequentContactsEvents_SinkHelper();
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnContactPositionChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first position-changed subscription whose delegate equals the handler; later
        /// duplicates stay advised.
        /// </summary>
        public void remove_OnContactPositionChanged(_IFrequentContactsEvents_OnContactPositionChangedEventHandler handler) {
            _IFrequentContactsEvents_SinkHelper eventSink;
            int index;
            int cnt;
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    cnt = m_aEventSinkHelpers.Count;
                    for (index = 0; (index < cnt); index = (index + 1)) {
                        eventSink = ((_IFrequentContactsEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (eventSink.m_OnContactPositionChangedDelegate != null && eventSink.m_OnContactPositionChangedDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            // The sink is already out of the list before Unadvise, so if Unadvise
                            // throws, the list and the COM side no longer match for that sink.
                            m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                            if ((cnt == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only stores the source; no COM call happens until the first add. The cast throws
        /// InvalidCastException for an object without IConnectionPointContainer, while a null
        /// argument passes the cast and fails later in Init.
        /// </summary>
        public _IFrequentContactsEvents_EventProvider(object provider) {
            m_ConnectionPointContainer = ((IConnectionPointContainer)(provider));
        }
        
        /// <summary>
        /// Calls this class's Finalize method, then SuppressFinalize so the runtime does not also
        /// finalize the object.
        /// </summary>
        public void Dispose() {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
    
    internal sealed partial class _ICustomGroupEvents_EventProvider : _ICustomGroupEvents_Event, IDisposable {
        /// <summary>
        /// The COM source for custom-group events; only Init reads it.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Sinks for the three custom-group events share this list; it is null whenever no
        /// subscription exists.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Looked up lazily and released when the last sink is removed.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Same steps as the frequent-contacts Init, with this class's own 16-byte interface ID.
        /// </summary>
        private void Init() {
            Guid iid = new Guid(new byte[] {117,237,25,247,189,183,211,69,144,151,37,69,9,34,111,32});
            m_ConnectionPointContainer.FindConnectionPoint(ref iid, out m_ConnectionPoint);
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each add creates one sink holding one delegate and one cookie, so the list has as many
        /// entries as there are live subscriptions.
        /// </summary>
        public void add_OnNameChanged(_ICustomGroupEvents_OnNameChangedEventHandler handler) {
            _ICustomGroupEvents_SinkHelper eventSink;
            int cookie;
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                eventSink = new _ICustomGroupEvents_SinkHelper();
                // Advise runs before the cookie and delegate are stored on the sink.
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnNameChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches on the name-changed field only. An equal delegate added under a different event
        /// of this class is not touched.
        /// </summary>
        public void remove_OnNameChanged(_ICustomGroupEvents_OnNameChangedEventHandler handler) {
            _ICustomGroupEvents_SinkHelper eventSink;
            int index;
            int cnt;
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    cnt = m_aEventSinkHelpers.Count;
                    for (index = 0; (index < cnt); index = (index + 1)) {
                        eventSink = ((_ICustomGroupEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (eventSink.m_OnNameChangedDelegate != null && eventSink.m_OnNameChangedDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                            // Checks the count from before RemoveAt, so 1 means the list is now
                            // empty.
                            if ((cnt == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Contact-added subscription for a custom group; its lock and lazy Init follow the other
        /// adds.
        /// </summary>
        public void add_OnContactAdded(_ICustomGroupEvents_OnContactAddedEventHandler handler) {
            _ICustomGroupEvents_SinkHelper eventSink;
            int cookie;
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                eventSink = new _ICustomGroupEvents_SinkHelper();
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnContactAddedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one matching contact-added subscription, or nothing if none matches.
        /// </summary>
        public void remove_OnContactAdded(_ICustomGroupEvents_OnContactAddedEventHandler handler) {
            _ICustomGroupEvents_SinkHelper eventSink;
            int index;
            int cnt;
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    cnt = m_aEventSinkHelpers.Count;
                    for (index = 0; (index < cnt); index = (index + 1)) {
                        eventSink = ((_ICustomGroupEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (eventSink.m_OnContactAddedDelegate != null && eventSink.m_OnContactAddedDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                            // Releasing here and clearing both fields returns the provider to its
                            // freshly constructed state.
                            if ((cnt == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Contact-removed subscription for a custom group.
        /// </summary>
        public void add_OnContactRemoved(_ICustomGroupEvents_OnContactRemovedEventHandler handler) {
            _ICustomGroupEvents_SinkHelper eventSink;
            int cookie;
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                eventSink = new _ICustomGroupEvents_SinkHelper();
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnContactRemovedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// A null or unmatched handler makes the loop run to the end with no change.
        /// </summary>
        public void remove_OnContactRemoved(_ICustomGroupEvents_OnContactRemovedEventHandler handler) {
            _ICustomGroupEvents_SinkHelper eventSink;
            int index;
            int cnt;
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    cnt = m_aEventSinkHelpers.Count;
                    for (index = 0; (index < cnt); index = (index + 1)) {
                        eventSink = ((_ICustomGroupEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (eventSink.m_OnContactRemovedDelegate != null && eventSink.m_OnContactRemovedDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                            // The last sink of any kind has gone, so the connection point
                            // reference is dropped.
                            if ((cnt == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Stores the source; the cast has the same failure rules as the other providers.
        /// </summary>
        public _ICustomGroupEvents_EventProvider(object provider) {
            m_ConnectionPointContainer = ((IConnectionPointContainer)(provider));
        }
        
        /// <summary>
        /// Runs Finalize, then SuppressFinalize keeps the runtime from finalizing the object again.
        /// </summary>
        public void Dispose() {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
    
    internal sealed partial class _IUCOfficeIntegrationEvents_EventProvider : _IUCOfficeIntegrationEvents_Event, IDisposable {
        /// <summary>
        /// The COM source for Office integration events.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Only the shutting-down add method here creates sinks, so every entry belongs to that
        /// event.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first add, and again after the last handler is removed.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up this class's own interface ID and starts a fresh sink list.
        /// </summary>
        private void Init() {
            Guid iid = new Guid(new byte[] {83,105,155,140,204,51,4,74,157,164,247,26,231,157,160,192});
            m_ConnectionPointContainer.FindConnectionPoint(ref iid, out m_ConnectionPoint);
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each added shutting-down handler gets its own sink and cookie, even if the same handler
        /// was already added.
        /// </summary>
        public void add_OnShuttingDown(_IUCOfficeIntegrationEvents_OnShuttingDownEventHandler handler) {
            _IUCOfficeIntegrationEvents_SinkHelper eventSink;
            int cookie;
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                eventSink = new _IUCOfficeIntegrationEvents_SinkHelper();
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                // This is the only delegate field this class's add method sets.
                eventSink.m_OnShuttingDownDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// With a single event, the list empties exactly when the last shutting-down handler is
        /// removed.
        /// </summary>
        public void remove_OnShuttingDown(_IUCOfficeIntegrationEvents_OnShuttingDownEventHandler handler) {
            _IUCOfficeIntegrationEvents_SinkHelper eventSink;
            int index;
            int cnt;
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    cnt = m_aEventSinkHelpers.Count;
                    for (index = 0; (index < cnt); index = (index + 1)) {
                        eventSink = ((_IUCOfficeIntegrationEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        // The null check still guards the comparison even though the add method
                        // here always sets this field.
                        if (eventSink.m_OnShuttingDownDelegate != null && eventSink.m_OnShuttingDownDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                            // Example: if two handlers are added and both removed, the first
                            // remove sees cnt 2 and keeps the connection point, and the second
                            // sees cnt 1 and releases it.
                            if ((cnt == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Stores the source without contacting it.
        /// </summary>
        public _IUCOfficeIntegrationEvents_EventProvider(object provider) {
            m_ConnectionPointContainer = ((IConnectionPointContainer)(provider));
        }
        
        /// <summary>
        /// Same disposal sequence as the other providers.
        /// </summary>
        public void Dispose() {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
    
    internal sealed partial class _IParticipantEvents_EventProvider : _IParticipantEvents_Event, IDisposable {
        /// <summary>
        /// The COM source for participant events.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Shared by the three participant events; each sink carries one delegate.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Looked up lazily by Init and released when the shared list empties.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Resolves the participant event interface by its 16-byte ID and creates the sink list.
        /// </summary>
        private void Init() {
            Guid iid = new Guid(new byte[] {93,107,152,106,236,229,149,67,173,45,14,98,183,45,167,118});
            m_ConnectionPointContainer.FindConnectionPoint(ref iid, out m_ConnectionPoint);
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Adds one property-changed subscription under the provider lock.
        /// </summary>
        public void add_OnPropertyChanged(_IParticipantEvents_OnPropertyChangedEventHandler handler) {
            _IParticipantEvents_SinkHelper eventSink;
            int cookie;
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                eventSink = new _IParticipantEvents_SinkHelper();
                // The cookie from Advise is the only key Unadvise accepts later, so it is stored
                // on the sink right after.
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnPropertyChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first sink, in add order, whose property-changed delegate equals the
        /// handler.
        /// </summary>
        public void remove_OnPropertyChanged(_IParticipantEvents_OnPropertyChangedEventHandler handler) {
            _IParticipantEvents_SinkHelper eventSink;
            int index;
            int cnt;
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    cnt = m_aEventSinkHelpers.Count;
                    for (index = 0; (index < cnt); index = (index + 1)) {
                        eventSink = ((_IParticipantEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (eventSink.m_OnPropertyChangedDelegate != null && eventSink.m_OnPropertyChangedDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                            // The release happens only when the removed sink was the only entry
                            // left across all participant events.
                            if ((cnt == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds a muted-state subscription; it counts toward the same shared list as property
        /// changes.
        /// </summary>
        public void add_OnIsMutedChanged(_IParticipantEvents_OnIsMutedChangedEventHandler handler) {
            _IParticipantEvents_SinkHelper eventSink;
            int cookie;
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                eventSink = new _IParticipantEvents_SinkHelper();
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnIsMutedChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Finds and unadvises one muted-state subscription.
        /// </summary>
        public void remove_OnIsMutedChanged(_IParticipantEvents_OnIsMutedChangedEventHandler handler) {
            _IParticipantEvents_SinkHelper eventSink;
            int index;
            int cnt;
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    cnt = m_aEventSinkHelpers.Count;
                    for (index = 0; (index < cnt); index = (index + 1)) {
                        eventSink = ((_IParticipantEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        // Sinks for property or action events have this field null and are
                        // skipped.
                        if (eventSink.m_OnIsMutedChangedDelegate != null && eventSink.m_OnIsMutedChangedDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                            if ((cnt == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adds an action-availability subscription through its own sink and cookie.
        /// </summary>
        public void add_OnActionAvailabilityChanged(_IParticipantEvents_OnActionAvailabilityChangedEventHandler handler) {
            _IParticipantEvents_SinkHelper eventSink;
            int cookie;
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                eventSink = new _IParticipantEvents_SinkHelper();
                m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnActionAvailabilityChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one action-availability subscription; others with an equal delegate stay until
        /// removed again.
        /// </summary>
        public void remove_OnActionAvailabilityChanged(_IParticipantEvents_OnActionAvailabilityChangedEventHandler handler) {
            _IParticipantEvents_SinkHelper eventSink;
            int index;
            int cnt;
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    cnt = m_aEventSinkHelpers.Count;
                    for (index = 0; (index < cnt); index = (index + 1)) {
                        eventSink = ((_IParticipantEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (eventSink.m_OnActionAvailabilityChangedDelegate != null && eventSink.m_OnActionAvailabilityChangedDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                            // After this release, the next add of any participant event runs Init
                            // again and gets a new connection point.
                            if ((cnt == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Stores the participant source; no COM call is made until the first add.
        /// </summary>
        public _IParticipantEvents_EventProvider(object provider) {
            m_ConnectionPointContainer = ((IConnectionPointContainer)(provider));
        }
        
        /// <summary>
        /// Calls Finalize and then suppresses runtime finalization, like the other three providers.
        /// </summary>
        public void Dispose() {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
