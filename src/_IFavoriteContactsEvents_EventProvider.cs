/*
 * Connects managed handlers for three events (OnNameChanged, OnContactAdded and OnContactRemoved)
 * to a COM object's connection point, giving each subscription its own advised sink helper. The
 * constructor only stores the container; the connection point and the helper list are created
 * lazily by Init on the first add and dropped again when the last helper is removed, so the
 * provider can cycle between connected and disconnected any number of times. All three events
 * share one helper list and one connection point, and every add and remove locks on the provider
 * instance so that these shared fields change under one lock.
 */
namespace UCCollaborationLib {
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System;
    
    
    internal sealed partial class _IFavoriteContactsEvents_EventProvider : _IFavoriteContactsEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Set once by the constructor and read only by Init, which asks it again for the
        /// connection point after every full disconnect.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// One sink helper per live subscription, whatever its event; null before the first add and
        /// again after the last remove, and remove treats null as having nothing to remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means not connected; the add methods test this field, not the list, to decide
        /// whether Init must run first.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the connection point for the event interface and starts an empty helper list;
        /// called only from the add methods under the instance lock, and only while
        /// m_ConnectionPoint is null.
        /// </summary>
        private void Init() {
            // The interface identifier passed to FindConnectionPoint, naming the outgoing
            // interface whose connection point is wanted.
            System.Guid iid = new System.Guid(new byte[] {
                        19,
                        46,
                        180,
                        218,
                        10,
                        80,
                        154,
                        64,
                        172,
                        52,
                        193,
                        191,
                        71,
                        25,
                        238,
                        46});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each call advises a new sink, even for a handler already added, so adding the same
        /// delegate twice gives two helpers with two cookies, and it takes two removes to detach
        /// both.
        /// </summary>
        public void add_OnNameChanged(_IFavoriteContactsEvents_OnNameChangedEventHandler eventHandler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IFavoriteContactsEvents_SinkHelper sinkHelper = new _IFavoriteContactsEvents_SinkHelper();
                int cookie = 0;
                // Advise runs before the helper is stored, so if it throws, the helper never
                // enters the list and the finally block still releases the lock.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                // The cookie is kept on the helper because Unadvise in the remove methods needs it
                // to end this one connection.
                sinkHelper.m_dwCookie = cookie;
                // Only this slot is set; the helper's other event slots stay null, which is how
                // the remove methods tell which event a helper serves.
                sinkHelper.m_OnNameChangedDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Linear search of the shared list for the first helper whose name-changed delegate equals
        /// the handler; helpers for the other events have null here and are skipped. With no list
        /// or no match, the call does nothing.
        /// </summary>
        public void remove_OnNameChanged(_IFavoriteContactsEvents_OnNameChangedEventHandler eventHandler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            _IFavoriteContactsEvents_SinkHelper sinkHelper = ((_IFavoriteContactsEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_OnNameChangedDelegate != null) 
                                        && sinkHelper.m_OnNameChangedDelegate.Equals(eventHandler))) {
                                // The helper leaves the list before Unadvise; if Unadvise throws,
                                // the helper is already gone but the connection point is kept.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // count was taken before RemoveAt, so 1 means the list is now
                                // empty: the connection point is released and both fields are
                                // nulled, and the next add goes through Init again.
                                if ((count == 1)) {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Only the first match is removed, so one remove undoes one add.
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
        /// Same advise sequence as add_OnNameChanged, filling the contact-added slot of a new
        /// helper.
        /// </summary>
        public void add_OnContactAdded(_IFavoriteContactsEvents_OnContactAddedEventHandler eventHandler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IFavoriteContactsEvents_SinkHelper sinkHelper = new _IFavoriteContactsEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnContactAddedDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Mirrors remove_OnNameChanged, matching on the contact-added slot.
        /// </summary>
        public void remove_OnContactAdded(_IFavoriteContactsEvents_OnContactAddedEventHandler eventHandler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            _IFavoriteContactsEvents_SinkHelper sinkHelper = ((_IFavoriteContactsEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_OnContactAddedDelegate != null) 
                                        && sinkHelper.m_OnContactAddedDelegate.Equals(eventHandler))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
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
        /// Same advise sequence, filling the contact-removed slot.
        /// </summary>
        public void add_OnContactRemoved(_IFavoriteContactsEvents_OnContactRemovedEventHandler eventHandler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IFavoriteContactsEvents_SinkHelper sinkHelper = new _IFavoriteContactsEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnContactRemovedDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Mirrors the other removes, matching on the contact-removed slot; the last removal of any
        /// event releases the connection point for all three.
        /// </summary>
        public void remove_OnContactRemoved(_IFavoriteContactsEvents_OnContactRemovedEventHandler eventHandler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            _IFavoriteContactsEvents_SinkHelper sinkHelper = ((_IFavoriteContactsEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_OnContactRemovedDelegate != null) 
                                        && sinkHelper.m_OnContactRemovedDelegate.Equals(eventHandler))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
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
        /// The cast throws InvalidCastException if the object does not implement
        /// IConnectionPointContainer; no connection is made until the first add.
        /// </summary>
        public _IFavoriteContactsEvents_EventProvider(object connectionPointContainerObject) {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(connectionPointContainerObject));
        }
        
        /// <summary>
        /// Runs Finalize directly, then suppresses finalization so the garbage collector does not
        /// run that cleanup a second time.
        /// </summary>
        public void Dispose() {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
