/*
 * Completes the _ILyncClientEvents connection point: the source interface that the client calls back
 * through, the .NET event interface that the runtime binds through _ILyncClientEvents_EventProvider, one
 * delegate per event, the sink helper that the provider advises for each handler, and the part of
 * the provider that lets its add/remove pairs serve the event interface and that releases it.
 */
namespace UCCollaborationLib
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The outgoing interface; its GUID is the one the provider asks the container for.
    /// </summary>
    [ComImport, Guid("953AE732-F53A-4116-AC1B-0321B3FB3DBA"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _ILyncClientEvents
    {
        /// <summary>
        /// Dispatch IDs 1 to 7 are how the client's Invoke picks a method; changing or reusing a
        /// number would route that callback to a different handler or to none.
        /// </summary>
        [DispId(1)]
        void OnStateChanged([In, MarshalAs(UnmanagedType.Interface)] LyncClient _source, [In] ClientState _oldState, [In] ClientState _newState);
        [DispId(2)]
        void OnNotificationReceived([In, MarshalAs(UnmanagedType.Interface)] LyncClient _source, [In] LyncClientNotification _notification);
        /// <summary>
        /// _eventData is marshaled as an interface, so the handler receives a runtime wrapper
        /// around the client's object rather than a copy of its contents.
        /// </summary>
        [DispId(3)]
        void OnCredentialRequested([In, MarshalAs(UnmanagedType.Interface)] LyncClient _source, [In, MarshalAs(UnmanagedType.Interface)] CredentialRequestedEventData _eventData);
        /// <summary>
        /// The numeric code and the BSTR message keep this order in the delegate, code first, then
        /// message.
        /// </summary>
        [DispId(4)]
        void OnSignInDelayed([In, MarshalAs(UnmanagedType.Interface)] LyncClient _source, [In] int _statusCode, [In, MarshalAs(UnmanagedType.BStr)] string _statusMessage);
        [DispId(5)]
        void OnCapabilitiesChanged([In, MarshalAs(UnmanagedType.Interface)] LyncClient _source, [In] SupportedFeatures _capabilities);
        /// <summary>
        /// OnDelegatorClientAdded and OnDelegatorClientRemoved share a signature, so only DispId 6
        /// or 7 separates the calls; their distinct delegate types keep a handler for one from
        /// being passed as the other without an explicit conversion.
        /// </summary>
        [DispId(6)]
        void OnDelegatorClientAdded([In, MarshalAs(UnmanagedType.Interface)] LyncClient _source, [In, MarshalAs(UnmanagedType.BStr)] string _delegatorUri);
        [DispId(7)]
        void OnDelegatorClientRemoved([In, MarshalAs(UnmanagedType.Interface)] LyncClient _source, [In, MarshalAs(UnmanagedType.BStr)] string _delegatorUri);
    }

    /// <summary>
    /// ComEventInterface names the source interface and the provider class; the runtime turns
    /// subscriptions made through this interface on a COM object into calls on that provider.
    /// </summary>
    [ComEventInterface(typeof(_ILyncClientEvents), typeof(_ILyncClientEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _ILyncClientEvents_Event
    {
        event _ILyncClientEvents_OnStateChangedEventHandler OnStateChanged;
        event _ILyncClientEvents_OnNotificationReceivedEventHandler OnNotificationReceived;
        event _ILyncClientEvents_OnCredentialRequestedEventHandler OnCredentialRequested;
        event _ILyncClientEvents_OnSignInDelayedEventHandler OnSignInDelayed;
        event _ILyncClientEvents_OnCapabilitiesChangedEventHandler OnCapabilitiesChanged;
        event _ILyncClientEvents_OnDelegatorClientAddedEventHandler OnDelegatorClientAdded;
        event _ILyncClientEvents_OnDelegatorClientRemovedEventHandler OnDelegatorClientRemoved;
    }

    /// <summary>
    /// Each delegate drops the marshaling attributes of its source method but keeps its parameter
    /// order, so the sink helper can pass the arguments straight through.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ILyncClientEvents_OnStateChangedEventHandler(LyncClient _source, ClientState _oldState, ClientState _newState);

    [ComVisible(false)]
    public delegate void _ILyncClientEvents_OnNotificationReceivedEventHandler(LyncClient _source, LyncClientNotification _notification);

    [ComVisible(false)]
    public delegate void _ILyncClientEvents_OnCredentialRequestedEventHandler(LyncClient _source, CredentialRequestedEventData _eventData);

    [ComVisible(false)]
    public delegate void _ILyncClientEvents_OnSignInDelayedEventHandler(LyncClient _source, int _statusCode, string _statusMessage);

    [ComVisible(false)]
    public delegate void _ILyncClientEvents_OnCapabilitiesChangedEventHandler(LyncClient _source, SupportedFeatures _capabilities);

    [ComVisible(false)]
    public delegate void _ILyncClientEvents_OnDelegatorClientAddedEventHandler(LyncClient _source, string _delegatorUri);

    [ComVisible(false)]
    public delegate void _ILyncClientEvents_OnDelegatorClientRemovedEventHandler(LyncClient _source, string _delegatorUri);

    /// <summary>
    /// One helper is advised per handler; only the delegate of the event it was made for is set,
    /// so the other methods ignore the call.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ILyncClientEvents_SinkHelper : _ILyncClientEvents
    {
        /// <summary>
        /// Value returned when this helper was advised; Finalize passes it to Unadvise, so it must
        /// belong to this helper alone for the right sink to be detached.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Public fields, so any code can set or read them; each sink method reads just its own
        /// field on every callback.
        /// </summary>
        public _ILyncClientEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;
        public _ILyncClientEvents_OnNotificationReceivedEventHandler m_OnNotificationReceivedDelegate;
        public _ILyncClientEvents_OnCredentialRequestedEventHandler m_OnCredentialRequestedDelegate;
        public _ILyncClientEvents_OnSignInDelayedEventHandler m_OnSignInDelayedDelegate;
        public _ILyncClientEvents_OnCapabilitiesChangedEventHandler m_OnCapabilitiesChangedDelegate;
        public _ILyncClientEvents_OnDelegatorClientAddedEventHandler m_OnDelegatorClientAddedDelegate;
        public _ILyncClientEvents_OnDelegatorClientRemovedEventHandler m_OnDelegatorClientRemovedDelegate;

        /// <summary>
        /// Internal constructor, so helpers can only be created within this assembly.
        /// </summary>
        internal _ILyncClientEvents_SinkHelper()
        {
        }

        /// <summary>
        /// Runs the stored delegate when the client's state-change call arrives; several handlers
        /// mean several helpers, and the client calls each of them once.
        /// </summary>
        public void OnStateChanged(LyncClient _source, ClientState _oldState, ClientState _newState)
        {
            if (m_OnStateChangedDelegate != null)
                m_OnStateChangedDelegate(_source, _oldState, _newState);
        }

        public void OnNotificationReceived(LyncClient _source, LyncClientNotification _notification)
        {
            if (m_OnNotificationReceivedDelegate != null)
                m_OnNotificationReceivedDelegate(_source, _notification);
        }

        /// <summary>
        /// Example: a DispId 3 call reaches this method on each advised helper, but only a helper
        /// holding m_OnCredentialRequestedDelegate runs code; the rest find null and return.
        /// </summary>
        public void OnCredentialRequested(LyncClient _source, CredentialRequestedEventData _eventData)
        {
            if (m_OnCredentialRequestedDelegate != null)
                m_OnCredentialRequestedDelegate(_source, _eventData);
        }

        public void OnSignInDelayed(LyncClient _source, int _statusCode, string _statusMessage)
        {
            if (m_OnSignInDelayedDelegate != null)
                m_OnSignInDelayedDelegate(_source, _statusCode, _statusMessage);
        }

        public void OnCapabilitiesChanged(LyncClient _source, SupportedFeatures _capabilities)
        {
            if (m_OnCapabilitiesChangedDelegate != null)
                m_OnCapabilitiesChangedDelegate(_source, _capabilities);
        }

        public void OnDelegatorClientAdded(LyncClient _source, string _delegatorUri)
        {
            if (m_OnDelegatorClientAddedDelegate != null)
                m_OnDelegatorClientAddedDelegate(_source, _delegatorUri);
        }

        /// <summary>
        /// As in the other sink methods, nothing is returned, so a handler's work is never reported
        /// back to the client through this call.
        /// </summary>
        public void OnDelegatorClientRemoved(LyncClient _source, string _delegatorUri)
        {
            if (m_OnDelegatorClientRemovedDelegate != null)
                m_OnDelegatorClientRemovedDelegate(_source, _delegatorUri);
        }
    }

    internal sealed partial class _ILyncClientEvents_EventProvider
    {
        /// <summary>
        /// Explicit interface implementation: the event exists only on a _ILyncClientEvents_Event
        /// reference, where += and -= forward the delegate to add_OnStateChanged and
        /// remove_OnStateChanged.
        /// </summary>
        event _ILyncClientEvents_OnStateChangedEventHandler _ILyncClientEvents_Event.OnStateChanged
        {
            add { add_OnStateChanged(value); }
            remove { remove_OnStateChanged(value); }
        }

        event _ILyncClientEvents_OnNotificationReceivedEventHandler _ILyncClientEvents_Event.OnNotificationReceived
        {
            add { add_OnNotificationReceived(value); }
            remove { remove_OnNotificationReceived(value); }
        }

        event _ILyncClientEvents_OnCredentialRequestedEventHandler _ILyncClientEvents_Event.OnCredentialRequested
        {
            add { add_OnCredentialRequested(value); }
            remove { remove_OnCredentialRequested(value); }
        }

        event _ILyncClientEvents_OnSignInDelayedEventHandler _ILyncClientEvents_Event.OnSignInDelayed
        {
            add { add_OnSignInDelayed(value); }
            remove { remove_OnSignInDelayed(value); }
        }

        /// <summary>
        /// -= forwards only the delegate value, so it must be the same delegate that += gave to
        /// add_OnCapabilitiesChanged.
        /// </summary>
        event _ILyncClientEvents_OnCapabilitiesChangedEventHandler _ILyncClientEvents_Event.OnCapabilitiesChanged
        {
            add { add_OnCapabilitiesChanged(value); }
            remove { remove_OnCapabilitiesChanged(value); }
        }

        event _ILyncClientEvents_OnDelegatorClientAddedEventHandler _ILyncClientEvents_Event.OnDelegatorClientAdded
        {
            add { add_OnDelegatorClientAdded(value); }
            remove { remove_OnDelegatorClientAdded(value); }
        }

        event _ILyncClientEvents_OnDelegatorClientRemovedEventHandler _ILyncClientEvents_Event.OnDelegatorClientRemoved
        {
            add { add_OnDelegatorClientRemoved(value); }
            remove { remove_OnDelegatorClientRemoved(value); }
        }

        /// <summary>
        /// Called by Dispose: unadvises every sink still listed and releases the connection point,
        /// as the last remove does.
        /// </summary>
        private void Finalize()
        {
            // The lock on the provider instance holds off any other code locking this object until
            // the sinks are detached and both fields are cleared.
            lock (this)
            {
                // Once the connection point is null the release has happened, so a repeated
                // Dispose exits here without touching either field.
                if (m_ConnectionPoint == null)
                    return;
                // One Unadvise per listed helper, each with its own cookie; with two handlers
                // hooked, two calls go out before the release.
                foreach (_ILyncClientEvents_SinkHelper sink in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                // The release follows the loop because every Unadvise goes through
                // m_ConnectionPoint, and those calls would fail after it was released.
                Marshal.ReleaseComObject(m_ConnectionPoint);
                // Clearing this field is what makes the null check above stop a second run.
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
