/*
 * Connects managed handlers for five events (connection state, new count since last reset, items
 * added, removed and modified) to a COM object's connection point. Each subscription is a separate
 * Advise call with its own sink helper and cookie, kept in one list that all five events share.
 * The connection point is found lazily by Init on the first add and released when a remove empties
 * the list, after which the next add reconnects. Every add and remove locks on the provider
 * instance, so the list and the connection point are only changed under that lock, and
 * subscriptions to different events may sit interleaved in the list.
 */
namespace UCCollaborationLib {
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System;
    
    
    internal sealed partial class _IVoiceMailsManagerEvents_EventProvider : _IVoiceMailsManagerEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Holds the object given to the constructor; only Init uses it, once per connect cycle.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Mixed list of helpers for all five events in the order they were added; null when
        /// disconnected.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Non-null exactly while at least one subscription is connected or between Init and the
        /// first remove that empties the list.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Resets the list to empty as it connects, so no helper from an earlier connect cycle
        /// survives into the new one.
        /// </summary>
        private void Init() {
            // Identifier of the outgoing interface, passed by reference to FindConnectionPoint.
            System.Guid iid = new System.Guid(new byte[] {
                        148,
                        15,
                        193,
                        176,
                        182,
                        202,
                        33,
                        72,
                        150,
                        67,
                        215,
                        129,
                        136,
                        90,
                        70,
                        175});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Locks, connects if needed, then advises a fresh helper carrying only the
        /// connection-state delegate; the lock is released in finally even if Init or Advise
        /// throws.
        /// </summary>
        public void add_OnConnectionStateChanged(_IVoiceMailsManagerEvents_OnConnectionStateChangedEventHandler eventHandler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IVoiceMailsManagerEvents_SinkHelper sinkHelper = new _IVoiceMailsManagerEvents_SinkHelper();
                int cookie = 0;
                // A failed Advise leaves the list unchanged; if Init ran just before, the
                // connection point stays set with an empty list.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                // Stored so the matching remove can Unadvise exactly this connection.
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnConnectionStateChangedDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Scans from index 0 for the first helper whose connection-state delegate equals the
        /// handler, using delegate equality (same target and method), so a new delegate built from
        /// the same method still matches.
        /// </summary>
        public void remove_OnConnectionStateChanged(_IVoiceMailsManagerEvents_OnConnectionStateChangedEventHandler eventHandler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            _IVoiceMailsManagerEvents_SinkHelper sinkHelper = ((_IVoiceMailsManagerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Helpers created for other events have this slot null and fail the
                            // first test without calling Equals.
                            if (((sinkHelper.m_OnConnectionStateChangedDelegate != null) 
                                        && sinkHelper.m_OnConnectionStateChangedDelegate.Equals(eventHandler))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Example: with two helpers, count is 2, one is removed and the
                                // connection point stays; with one helper, count is 1, so after
                                // removal the list is empty and the provider disconnects.
                                if ((count == 1)) {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Stops after the first match; a handler added twice needs two
                                // removes.
                                return;
                            }
                            index = (index + 1);
                        } while ((index < count));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Advises a fresh helper for the new-count-since-last-reset event; otherwise the same
        /// steps as the other add methods.
        /// </summary>
        public void add_OnNewVoiceMailCountSinceLastResetChanged(_IVoiceMailsManagerEvents_OnNewVoiceMailCountSinceLastResetChangedEventHandler eventHandler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IVoiceMailsManagerEvents_SinkHelper sinkHelper = new _IVoiceMailsManagerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnNewVoiceMailCountSinceLastResetChangedDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one subscription whose new-count delegate equals the handler; a handler with no
        /// match, or a call while disconnected, leaves everything as it was.
        /// </summary>
        public void remove_OnNewVoiceMailCountSinceLastResetChanged(_IVoiceMailsManagerEvents_OnNewVoiceMailCountSinceLastResetChangedEventHandler eventHandler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            _IVoiceMailsManagerEvents_SinkHelper sinkHelper = ((_IVoiceMailsManagerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_OnNewVoiceMailCountSinceLastResetChangedDelegate != null) 
                                        && sinkHelper.m_OnNewVoiceMailCountSinceLastResetChangedDelegate.Equals(eventHandler))) {
                                // The list shrinks before Unadvise, so the index no longer points
                                // at the removed helper.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Uses the count read before removal; the disconnect happens only
                                // when this was the last helper of any event, not just the last of
                                // this event.
                                if ((count == 1)) {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                return;
                            }
                            index = (index + 1);
                        } while ((index < count));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Advises a fresh helper for the items-added event, after connecting if no connection
        /// point is held.
        /// </summary>
        public void add_OnVoiceMailsAdded(_IVoiceMailsManagerEvents_OnVoiceMailsAddedEventHandler eventHandler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IVoiceMailsManagerEvents_SinkHelper sinkHelper = new _IVoiceMailsManagerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnVoiceMailsAddedDelegate = eventHandler;
                // The list entry is what lets remove find this cookie again; without it the
                // connection could not be undone.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches on the items-added slot; helpers for the other four events are passed over.
        /// </summary>
        public void remove_OnVoiceMailsAdded(_IVoiceMailsManagerEvents_OnVoiceMailsAddedEventHandler eventHandler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            _IVoiceMailsManagerEvents_SinkHelper sinkHelper = ((_IVoiceMailsManagerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_OnVoiceMailsAddedDelegate != null) 
                                        && sinkHelper.m_OnVoiceMailsAddedDelegate.Equals(eventHandler))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((count == 1)) {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    // Nulling the list as well as the connection point is what
                                    // lets the next remove return at once and the next add run
                                    // Init.
                                    this.m_aEventSinkHelpers = null;
                                }
                                return;
                            }
                            index = (index + 1);
                        } while ((index < count));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Advises a fresh helper for the items-removed event; each call adds one connection.
        /// </summary>
        public void add_OnVoiceMailsRemoved(_IVoiceMailsManagerEvents_OnVoiceMailsRemovedEventHandler eventHandler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IVoiceMailsManagerEvents_SinkHelper sinkHelper = new _IVoiceMailsManagerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnVoiceMailsRemovedDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Finds and undoes one items-removed subscription, releasing the connection point if it
        /// was the only one left.
        /// </summary>
        public void remove_OnVoiceMailsRemoved(_IVoiceMailsManagerEvents_OnVoiceMailsRemovedEventHandler eventHandler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            _IVoiceMailsManagerEvents_SinkHelper sinkHelper = ((_IVoiceMailsManagerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_OnVoiceMailsRemovedDelegate != null) 
                                        && sinkHelper.m_OnVoiceMailsRemovedDelegate.Equals(eventHandler))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Ends the COM connection for this cookie only; other helpers stay
                                // advised.
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((count == 1)) {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                return;
                            }
                            index = (index + 1);
                        } while ((index < count));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Advises a fresh helper for the items-modified event, following the same connect, advise
        /// and record order as the other adds.
        /// </summary>
        public void add_OnVoiceMailsModified(_IVoiceMailsManagerEvents_OnVoiceMailsModifiedEventHandler eventHandler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IVoiceMailsManagerEvents_SinkHelper sinkHelper = new _IVoiceMailsManagerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Set after Advise succeeds, together with the cookie, before the helper is
                // stored.
                sinkHelper.m_OnVoiceMailsModifiedDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches on the items-modified slot by delegate equality and removes at most one helper.
        /// </summary>
        public void remove_OnVoiceMailsModified(_IVoiceMailsManagerEvents_OnVoiceMailsModifiedEventHandler eventHandler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            _IVoiceMailsManagerEvents_SinkHelper sinkHelper = ((_IVoiceMailsManagerEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_OnVoiceMailsModifiedDelegate != null) 
                                        && sinkHelper.m_OnVoiceMailsModifiedDelegate.Equals(eventHandler))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((count == 1)) {
                                    // Releases the runtime's reference to the connection point
                                    // once no helper needs it.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                return;
                            }
                            index = (index + 1);
                        } while ((index < count));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Stores the container without contacting it; a wrong object type fails here with
        /// InvalidCastException rather than on the first add.
        /// </summary>
        public _IVoiceMailsManagerEvents_EventProvider(object connectionPointContainerObject) {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(connectionPointContainerObject));
        }
        
        /// <summary>
        /// Runs Finalize itself, then tells the garbage collector not to finalize this object
        /// again.
        /// </summary>
        public void Dispose() {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
