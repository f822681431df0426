/*
 * Connects managed delegates to COM event sources for four event interfaces, one provider class
 * per interface, all built the same way. The constructor stores a connection point container, and
 * the first add looks up the interface's connection point and creates the helper list. Each add
 * advises a new sink helper holding one delegate and keeps its cookie; each remove unadvises the
 * first helper with an equal delegate. Removing the last helper releases the connection point and
 * clears both fields, so the next add repeats the lookup. All adds and removes lock on the
 * provider instance.
 */
#pragma warning disable 1591

namespace UCCollaborationLib
{
    internal sealed partial class _IAccessPermissionEvents_EventProvider : _IAccessPermissionEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Set once by the constructor and kept for the provider's life. Init uses it whenever the
        /// connection point has to be looked up again.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per successful add, in the order they were added. It is null
        /// before the first add and again after the last helper is removed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means either no lookup yet or the last helper was released. The add methods test
        /// this field, not the list, to decide whether to call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called only from the add methods while the lock is held, so the connection point and the
        /// new list are set up together before the first Advise.
        /// </summary>
        private void Init()
        {
            // The interface id is built from 16 raw bytes through the Guid byte-array constructor.
            System.Guid iid = new System.Guid(new byte[] {
                    0x23,
                    0xC9,
                    0x4B,
                    0xDC,
                    0x52,
                    0x6A,
                    0x02,
                    0x4F,
                    0x9F,
                    0x8A,
                    0x54,
                    0x7B,
                    0x60,
                    0x69,
                    0x55,
                    0xE7});
            // Asks the container for the connection point of that outgoing interface. The out
            // argument writes straight into the field.
            m_ConnectionPointContainer.FindConnectionPoint(ref iid, out m_ConnectionPoint);
            // A fresh list is made on every lookup, so no helper from an earlier cycle carries
            // over after the last remove cleared everything.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each call makes its own subscription. Adding the same handler twice gives two helpers
        /// and two cookies, so the handler is called twice per event and needs two removes.
        /// </summary>
        public void add_OnAccessEntryAdded(_IAccessPermissionEvents_OnAccessEntryAddedEventHandler handler)
        {
            // Locks on the provider instance. Every add and remove for both events of this
            // interface shares this one lock, so the list and the connection point change
            // together.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Nothing is looked up until a handler is added. After the last remove this field
                // is null again, so the lookup is repeated.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                // The helper carries only the one delegate set below, and its other delegate field
                // stays null. That is why the remove methods test for null before comparing.
                _IAccessPermissionEvents_SinkHelper sinkHelper = new _IAccessPermissionEvents_SinkHelper();
                int cookie = 0;
                // Advise hands the helper to the COM source and returns the cookie for this
                // subscription. If Advise throws, the helper is never listed, and the finally
                // block still releases the lock.
                m_ConnectionPoint.Advise(sinkHelper,out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnAccessEntryAddedDelegate = handler;
                // The helper is listed only after Advise succeeded, so every helper in the list
                // has a cookie for Unadvise.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                // Runs on every path, including an exception from Init or Advise.
                System.Threading.Monitor.Exit(this);
            }
        }


        /// <summary>
        /// Removes at most one subscription per call. A handler that was never added leaves
        /// everything as it was, and so does a call when nothing is listed.
        /// </summary>
        public void remove_OnAccessEntryAdded(_IAccessPermissionEvents_OnAccessEntryAddedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The list is null before the first add and after the last remove; both mean there
                // is nothing to search.
                if (m_aEventSinkHelpers != null)
                {
                    // The count is taken before any removal. The loop breaks right after it
                    // removes an entry, so the shifted indices never get read.
                    int sinkHelperCount = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < sinkHelperCount; index++)
                    {
                        _IAccessPermissionEvents_SinkHelper sinkHelper = (_IAccessPermissionEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // Delegate equality compares target and method, so a new delegate for the
                        // same method on the same object matches. Helpers added for the other
                        // event hold null here and are skipped.
                        if (sinkHelper.m_OnAccessEntryAddedDelegate != null && sinkHelper.m_OnAccessEntryAddedDelegate.Equals(handler))
                        {
                            // The helper leaves the list first and is then unsubscribed with the
                            // cookie saved when it was advised.
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // The count was read before the removal, so 1 means the list is now
                            // empty. For example, two adds give a count of 2. The first remove
                            // sees 2 and keeps the connection point; the second sees 1 and
                            // releases it.
                            if (sinkHelperCount == 1)
                            {
                                // Releases the runtime wrapper's reference to the connection
                                // point. The field is nulled right after, so nothing calls into
                                // the released object.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // With both fields cleared, the next add runs Init again, which
                                // looks up the connection point anew and starts a new list.
                                m_aEventSinkHelpers = null;
                            }
                            // Stops at the first match, so with duplicate handlers the
                            // earliest-added helper is removed first.
                            break;
                        }
                    }
                }
            }
            finally
            {
                // The lock is released even if Unadvise or the release throws.
                System.Threading.Monitor.Exit(this);
            }
        }


        /// <summary>
        /// Follows the same steps as the other add, but stores the delegate in the removed-entry
        /// field. Helpers for both events share one list and one connection point.
        /// </summary>
        public void add_OnAccessEntryRemoved(_IAccessPermissionEvents_OnAccessEntryRemovedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _IAccessPermissionEvents_SinkHelper sinkHelper = new _IAccessPermissionEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper,out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only this field is set. The helper serves one event even though Advise connects
                // it to the whole interface.
                sinkHelper.m_OnAccessEntryRemovedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        /// <summary>
        /// Matches only helpers whose removed-entry delegate is set. A handler added only for the
        /// other event is never removed here.
        /// </summary>
        public void remove_OnAccessEntryRemoved(_IAccessPermissionEvents_OnAccessEntryRemovedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int sinkHelperCount = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < sinkHelperCount; index++)
                    {
                        _IAccessPermissionEvents_SinkHelper sinkHelper = (_IAccessPermissionEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_OnAccessEntryRemovedDelegate != null && sinkHelper.m_OnAccessEntryRemovedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // The count covers helpers for both events, so the connection point
                            // stays until the last helper of either kind is gone.
                            if (sinkHelperCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The cast asks the object for the container interface. An object without it throws
        /// InvalidCastException here, before any handler can be added.
        /// </summary>
        public _IAccessPermissionEvents_EventProvider(object pContainer)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pContainer;
        }


        public void Dispose()
        {
            Finalize();
            // After clean-up has run, this keeps the garbage collector from also running this
            // object's finalizer.
            System.GC.SuppressFinalize(this);
        }

    }

    internal sealed partial class _ISelfEvents_EventProvider : _ISelfEvents_Event, System.IDisposable
    {
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first add and again after the last remove. Both add methods check it
        /// before advising.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Performs the same lazy lookup as the first provider, with this interface's own id. Both
        /// add methods call it under the lock.
        /// </summary>
        private void Init()
        {
            System.Guid iid = new System.Guid(new byte[] {
                    0xBB,
                    0x7A,
                    0x43,
                    0x06,
                    0x19,
                    0xC4,
                    0x11,
                    0x4B,
                    0xA4,
                    0x74,
                    0x1A,
                    0x2B,
                    0x02,
                    0xFB,
                    0xD6,
                    0x46});
            m_ConnectionPointContainer.FindConnectionPoint(ref iid, out m_ConnectionPoint);
            // The list is created in the same step as the lookup, so the list and the connection
            // point are either both set or both null.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each call advises a new helper, even for a handler that is already listed.
        /// </summary>
        public void add_OnPhonesChanged(_ISelfEvents_OnPhonesChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                // A new helper per subscription. Its cookie is the only thing Unadvise needs
                // later.
                _ISelfEvents_SinkHelper sinkHelper = new _ISelfEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper,out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only the phones delegate is set, so a resiliency-mode remove skips this helper.
                sinkHelper.m_OnPhonesChangedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        /// <summary>
        /// Does nothing when no helper for this event holds an equal delegate.
        /// </summary>
        public void remove_OnPhonesChanged(_ISelfEvents_OnPhonesChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int sinkHelperCount = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < sinkHelperCount; index++)
                    {
                        _ISelfEvents_SinkHelper sinkHelper = (_ISelfEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_OnPhonesChangedDelegate != null && sinkHelper.m_OnPhonesChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // The count includes helpers for both events. With one handler on each
                            // event, removing the phones handler sees a count of 2 and keeps the
                            // connection point.
                            if (sinkHelperCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Nulling the list makes later removes return at once and makes
                                // the next add start a new list through Init.
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        /// <summary>
        /// Shares the lock, the list and the connection point with the phones add.
        /// </summary>
        public void add_OnResiliencyModeChanged(_ISelfEvents_OnResiliencyModeChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _ISelfEvents_SinkHelper sinkHelper = new _ISelfEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper,out cookie);
                sinkHelper.m_dwCookie = cookie;
                // This helper answers only resiliency-mode changes; its phones delegate stays
                // null.
                sinkHelper.m_OnResiliencyModeChangedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        /// <summary>
        /// Removes one matching resiliency-mode subscription, the earliest added, and leaves phones
        /// subscriptions alone.
        /// </summary>
        public void remove_OnResiliencyModeChanged(_ISelfEvents_OnResiliencyModeChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int sinkHelperCount = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < sinkHelperCount; index++)
                    {
                        _ISelfEvents_SinkHelper sinkHelper = (_ISelfEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_OnResiliencyModeChangedDelegate != null && sinkHelper.m_OnResiliencyModeChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // A single remaining helper, of either event kind, makes this the last
                            // subscription, so the connection point is released.
                            if (sinkHelperCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only stores the container. No COM call happens until a handler is added.
        /// </summary>
        public _ISelfEvents_EventProvider(object pContainer)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pContainer;
        }


        public void Dispose()
        {
            Finalize();
            // Stops the garbage collector from running this object's finalizer again after
            // clean-up.
            System.GC.SuppressFinalize(this);
        }

    }

    internal sealed partial class _IConversationWindowEvents_EventProvider : _IConversationWindowEvents_Event, System.IDisposable
    {
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Looked up on the first add and released when the last helper is removed.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Uses its own interface id, so it takes a different connection point from the same kind
        /// of container than the other providers.
        /// </summary>
        private void Init()
        {
            System.Guid iid = new System.Guid(new byte[] {
                    0xCA,
                    0x8F,
                    0x0F,
                    0x9E,
                    0xC9,
                    0xD9,
                    0xCD,
                    0x47,
                    0x87,
                    0xF4,
                    0x55,
                    0x54,
                    0x21,
                    0x7D,
                    0xFF,
                    0xCC});
            m_ConnectionPointContainer.FindConnectionPoint(ref iid, out m_ConnectionPoint);
            // A new list each time the connection point is looked up again.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Subscribes one handler for size-change requests through its own helper and cookie.
        /// </summary>
        public void add_OnNeedsSizeChange(_IConversationWindowEvents_OnNeedsSizeChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _IConversationWindowEvents_SinkHelper sinkHelper = new _IConversationWindowEvents_SinkHelper();
                int cookie = 0;
                // The cookie returned here is stored on the helper for the later Unadvise.
                m_ConnectionPoint.Advise(sinkHelper,out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnNeedsSizeChangeDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        /// <summary>
        /// Walks the helpers in order of adding and stops at the first one whose size-change
        /// delegate equals the handler.
        /// </summary>
        public void remove_OnNeedsSizeChange(_IConversationWindowEvents_OnNeedsSizeChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int sinkHelperCount = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < sinkHelperCount; index++)
                    {
                        _IConversationWindowEvents_SinkHelper sinkHelper = (_IConversationWindowEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_OnNeedsSizeChangeDelegate != null && sinkHelper.m_OnNeedsSizeChangeDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // When the list held one helper before this removal, no subscriptions
                            // remain, so the connection point is released.
                            if (sinkHelperCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
                System.Threading.Monitor.Exit(this);
            }
        }


        /// <summary>
        /// Attention handlers go through the same connection point as size-change handlers, each
        /// with a separate helper.
        /// </summary>
        public void add_OnNeedsAttention(_IConversationWindowEvents_OnNeedsAttentionEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _IConversationWindowEvents_SinkHelper sinkHelper = new _IConversationWindowEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper,out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnNeedsAttentionDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        /// <summary>
        /// Does nothing if the handler is not listed or no handler has been added.
        /// </summary>
        public void remove_OnNeedsAttention(_IConversationWindowEvents_OnNeedsAttentionEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int sinkHelperCount = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < sinkHelperCount; index++)
                    {
                        _IConversationWindowEvents_SinkHelper sinkHelper = (_IConversationWindowEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_OnNeedsAttentionDelegate != null && sinkHelper.m_OnNeedsAttentionDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // The connection point is kept while any size-change or attention
                            // helper remains.
                            if (sinkHelperCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Throws InvalidCastException here if the object does not expose the container interface.
        /// </summary>
        public _IConversationWindowEvents_EventProvider(object pContainer)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pContainer;
        }


        public void Dispose()
        {
            Finalize();
            // Keeps the finalizer from running for this object after clean-up.
            System.GC.SuppressFinalize(this);
        }

    }

    internal sealed partial class _IChannelEvents_EventProvider : _IChannelEvents_Event, System.IDisposable
    {
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Shared by both channel events. It is null whenever the helper list is null.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            // Like every provider's Init, this builds its interface id from 16 raw bytes.
            System.Guid iid = new System.Guid(new byte[] {
                    0xE8,
                    0xBA,
                    0xA9,
                    0x0C,
                    0x28,
                    0xDD,
                    0x29,
                    0x49,
                    0xA8,
                    0x21,
                    0x4D,
                    0x00,
                    0xF1,
                    0x12,
                    0x03,
                    0xCC});
            m_ConnectionPointContainer.FindConnectionPoint(ref iid, out m_ConnectionPoint);
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// A state-change handler gets its own helper, advised on the connection point and then
        /// listed.
        /// </summary>
        public void add_OnStateChanged(_IChannelEvents_OnStateChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _IChannelEvents_SinkHelper sinkHelper = new _IChannelEvents_SinkHelper();
                int cookie = 0;
                // If Advise fails, nothing is listed and the lock is still released.
                m_ConnectionPoint.Advise(sinkHelper,out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnStateChangedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        /// <summary>
        /// Unsubscribes the earliest-added helper whose state-change delegate equals the handler.
        /// </summary>
        public void remove_OnStateChanged(_IChannelEvents_OnStateChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int sinkHelperCount = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < sinkHelperCount; index++)
                    {
                        _IChannelEvents_SinkHelper sinkHelper = (_IChannelEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_OnStateChangedDelegate != null && sinkHelper.m_OnStateChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // The count from before the removal decides the release. Example:
                            // state-change and action-availability handlers give 2, so removing
                            // one keeps the connection point.
                            if (sinkHelperCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
                System.Threading.Monitor.Exit(this);
            }
        }


        /// <summary>
        /// Listens through the same connection point as the state-change handlers but with a
        /// separate helper and cookie.
        /// </summary>
        public void add_OnActionAvailabilityChanged(_IChannelEvents_OnActionAvailabilityChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _IChannelEvents_SinkHelper sinkHelper = new _IChannelEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper,out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnActionAvailabilityChangedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }


        /// <summary>
        /// Removes one action-availability subscription and leaves state-change helpers untouched.
        /// </summary>
        public void remove_OnActionAvailabilityChanged(_IChannelEvents_OnActionAvailabilityChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int sinkHelperCount = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < sinkHelperCount; index++)
                    {
                        _IChannelEvents_SinkHelper sinkHelper = (_IChannelEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_OnActionAvailabilityChangedDelegate != null && sinkHelper.m_OnActionAvailabilityChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Releases the connection point only when this was the last helper of
                            // either event.
                            if (sinkHelperCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Stores the container for later lookups. No connection point exists until the first add.
        /// </summary>
        public _IChannelEvents_EventProvider(object pContainer)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pContainer;
        }


        public void Dispose()
        {
            Finalize();
            // Keeps the finalizer from running for this object after clean-up.
            System.GC.SuppressFinalize(this);
        }

    }
}

#pragma warning restore 1591
