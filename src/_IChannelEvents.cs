/*
 * Completes the _IChannelEvents connection point: the source interface that the client calls back
 * through, the .NET event interface that the runtime binds through _IChannelEvents_EventProvider, one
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
    [ComImport, Guid("0CA9BAE8-DD28-4929-A821-4D00F11203CC"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IChannelEvents
    {
        [DispId(1)]
        void OnStateChanged([In, MarshalAs(UnmanagedType.Interface)] Channel _source, [In] ChannelState _oldState, [In] ChannelState _newState);
        [DispId(2)]
        void OnActionAvailabilityChanged([In, MarshalAs(UnmanagedType.Interface)] Channel _source, [In] ChannelAction _action, [In] bool _isAvailable);
    }

    [ComEventInterface(typeof(_IChannelEvents), typeof(_IChannelEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IChannelEvents_Event
    {
        event _IChannelEvents_OnStateChangedEventHandler OnStateChanged;
        event _IChannelEvents_OnActionAvailabilityChangedEventHandler OnActionAvailabilityChanged;
    }

    [ComVisible(false)]
    public delegate void _IChannelEvents_OnStateChangedEventHandler(Channel _source, ChannelState _oldState, ChannelState _newState);

    [ComVisible(false)]
    public delegate void _IChannelEvents_OnActionAvailabilityChangedEventHandler(Channel _source, ChannelAction _action, bool _isAvailable);

    /// <summary>
    /// One helper is advised per handler; only the delegate of the event it was made for is set,
    /// so the other methods ignore the call.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IChannelEvents_SinkHelper : _IChannelEvents
    {
        public int m_dwCookie;
        public _IChannelEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;
        public _IChannelEvents_OnActionAvailabilityChangedEventHandler m_OnActionAvailabilityChangedDelegate;

        internal _IChannelEvents_SinkHelper()
        {
        }

        public void OnStateChanged(Channel _source, ChannelState _oldState, ChannelState _newState)
        {
            if (m_OnStateChangedDelegate != null)
                m_OnStateChangedDelegate(_source, _oldState, _newState);
        }

        public void OnActionAvailabilityChanged(Channel _source, ChannelAction _action, bool _isAvailable)
        {
            if (m_OnActionAvailabilityChangedDelegate != null)
                m_OnActionAvailabilityChangedDelegate(_source, _action, _isAvailable);
        }
    }

    internal sealed partial class _IChannelEvents_EventProvider
    {
        event _IChannelEvents_OnStateChangedEventHandler _IChannelEvents_Event.OnStateChanged
        {
            add { add_OnStateChanged(value); }
            remove { remove_OnStateChanged(value); }
        }

        event _IChannelEvents_OnActionAvailabilityChangedEventHandler _IChannelEvents_Event.OnActionAvailabilityChanged
        {
            add { add_OnActionAvailabilityChanged(value); }
            remove { remove_OnActionAvailabilityChanged(value); }
        }

        /// <summary>
        /// Called by Dispose: unadvises every sink still listed and releases the connection point,
        /// as the last remove does.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    return;
                foreach (_IChannelEvents_SinkHelper sink in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
