/*
 * Completes the _IParticipantEvents connection point: the source interface that the client calls back
 * through, the .NET event interface that the runtime binds through _IParticipantEvents_EventProvider, one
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
    [ComImport, Guid("6A986B5D-E5EC-4395-AD2D-0E62B72DA776"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IParticipantEvents
    {
        [DispId(1)]
        void OnPropertyChanged([In, MarshalAs(UnmanagedType.Interface)] Participant _source, [In] ParticipantProperty _property, [In, MarshalAs(UnmanagedType.Struct)] object _value);
        [DispId(2)]
        void OnIsMutedChanged([In, MarshalAs(UnmanagedType.Interface)] Participant _source, [In] bool _isMuted);
        [DispId(3)]
        void OnActionAvailabilityChanged([In, MarshalAs(UnmanagedType.Interface)] Participant _source, [In] ParticipantAction _action, [In] bool _isAvailable);
    }

    [ComEventInterface(typeof(_IParticipantEvents), typeof(_IParticipantEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IParticipantEvents_Event
    {
        event _IParticipantEvents_OnPropertyChangedEventHandler OnPropertyChanged;
        event _IParticipantEvents_OnIsMutedChangedEventHandler OnIsMutedChanged;
        event _IParticipantEvents_OnActionAvailabilityChangedEventHandler OnActionAvailabilityChanged;
    }

    [ComVisible(false)]
    public delegate void _IParticipantEvents_OnPropertyChangedEventHandler(Participant _source, ParticipantProperty _property, object _value);

    [ComVisible(false)]
    public delegate void _IParticipantEvents_OnIsMutedChangedEventHandler(Participant _source, bool _isMuted);

    [ComVisible(false)]
    public delegate void _IParticipantEvents_OnActionAvailabilityChangedEventHandler(Participant _source, ParticipantAction _action, bool _isAvailable);

    /// <summary>
    /// One helper is advised per handler; only the delegate of the event it was made for is set,
    /// so the other methods ignore the call.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IParticipantEvents_SinkHelper : _IParticipantEvents
    {
        public int m_dwCookie;
        public _IParticipantEvents_OnPropertyChangedEventHandler m_OnPropertyChangedDelegate;
        public _IParticipantEvents_OnIsMutedChangedEventHandler m_OnIsMutedChangedDelegate;
        public _IParticipantEvents_OnActionAvailabilityChangedEventHandler m_OnActionAvailabilityChangedDelegate;

        internal _IParticipantEvents_SinkHelper()
        {
        }

        public void OnPropertyChanged(Participant _source, ParticipantProperty _property, object _value)
        {
            if (m_OnPropertyChangedDelegate != null)
                m_OnPropertyChangedDelegate(_source, _property, _value);
        }

        public void OnIsMutedChanged(Participant _source, bool _isMuted)
        {
            if (m_OnIsMutedChangedDelegate != null)
                m_OnIsMutedChangedDelegate(_source, _isMuted);
        }

        public void OnActionAvailabilityChanged(Participant _source, ParticipantAction _action, bool _isAvailable)
        {
            if (m_OnActionAvailabilityChangedDelegate != null)
                m_OnActionAvailabilityChangedDelegate(_source, _action, _isAvailable);
        }
    }

    internal sealed partial class _IParticipantEvents_EventProvider
    {
        event _IParticipantEvents_OnPropertyChangedEventHandler _IParticipantEvents_Event.OnPropertyChanged
        {
            add { add_OnPropertyChanged(value); }
            remove { remove_OnPropertyChanged(value); }
        }

        event _IParticipantEvents_OnIsMutedChangedEventHandler _IParticipantEvents_Event.OnIsMutedChanged
        {
            add { add_OnIsMutedChanged(value); }
            remove { remove_OnIsMutedChanged(value); }
        }

        event _IParticipantEvents_OnActionAvailabilityChangedEventHandler _IParticipantEvents_Event.OnActionAvailabilityChanged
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
                foreach (_IParticipantEvents_SinkHelper sink in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
