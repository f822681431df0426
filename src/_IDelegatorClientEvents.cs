/*
 * Completes the _IDelegatorClientEvents connection point: the source interface that the client calls back
 * through, the .NET event interface that the runtime binds through _IDelegatorClientEvents_EventProvider, one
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
    [ComImport, Guid("92A9EB9B-85EE-444E-A302-00C3C945BAA4"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IDelegatorClientEvents
    {
        [DispId(1)]
        void OnStateChanged([In, MarshalAs(UnmanagedType.Interface)] object _source, [In] ClientState _oldState, [In] ClientState _newState);
    }

    [ComEventInterface(typeof(_IDelegatorClientEvents), typeof(_IDelegatorClientEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IDelegatorClientEvents_Event
    {
        event _IDelegatorClientEvents_OnStateChangedEventHandler OnStateChanged;
    }

    [ComVisible(false)]
    public delegate void _IDelegatorClientEvents_OnStateChangedEventHandler(object _source, ClientState _oldState, ClientState _newState);

    /// <summary>
    /// One helper is advised per handler; only the delegate of the event it was made for is set,
    /// so the other methods ignore the call.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IDelegatorClientEvents_SinkHelper : _IDelegatorClientEvents
    {
        public int m_dwCookie;
        public _IDelegatorClientEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;

        internal _IDelegatorClientEvents_SinkHelper()
        {
        }

        public void OnStateChanged(object _source, ClientState _oldState, ClientState _newState)
        {
            if (m_OnStateChangedDelegate != null)
                m_OnStateChangedDelegate(_source, _oldState, _newState);
        }
    }

    internal sealed partial class _IDelegatorClientEvents_EventProvider
    {
        event _IDelegatorClientEvents_OnStateChangedEventHandler _IDelegatorClientEvents_Event.OnStateChanged
        {
            add { add_OnStateChanged(value); }
            remove { remove_OnStateChanged(value); }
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
                foreach (_IDelegatorClientEvents_SinkHelper sink in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
