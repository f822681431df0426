/*
 * Completes the _IAVModalityEvents connection point: the source interface that the client calls back
 * through, the .NET event interface that the runtime binds through _IAVModalityEvents_EventProvider, one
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
    [ComImport, Guid("ACD2FDB9-98ED-4283-AAE8-3CD989EBD9AE"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IAVModalityEvents
    {
        [DispId(1)]
        void OnModalityStateChanged([In, MarshalAs(UnmanagedType.Interface)] Modality _source, [In] ModalityState _oldState, [In] ModalityState _newState);
        [DispId(2)]
        void OnAVModalityPropertyChanged([In, MarshalAs(UnmanagedType.Interface)] Modality _source, [In] ModalityProperty _property, [In, MarshalAs(UnmanagedType.Struct)] object _value);
        [DispId(3)]
        void OnIsContributingChanged([In, MarshalAs(UnmanagedType.Interface)] Modality _source, [In] bool _isContributing);
        [DispId(4)]
        void OnStreamStateChanged([In, MarshalAs(UnmanagedType.Interface)] Modality _source, [In] ChannelType _channelType, [In] ChannelState _oldState, [In] ChannelState _newState);
        [DispId(5)]
        void OnActionAvailabilityChanged([In, MarshalAs(UnmanagedType.Interface)] Modality _source, [In] ModalityAction _action, [In] bool _isAvailable);
    }

    [ComEventInterface(typeof(_IAVModalityEvents), typeof(_IAVModalityEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IAVModalityEvents_Event
    {
        event _IAVModalityEvents_OnModalityStateChangedEventHandler OnModalityStateChanged;
        event _IAVModalityEvents_OnAVModalityPropertyChangedEventHandler OnAVModalityPropertyChanged;
        event _IAVModalityEvents_OnIsContributingChangedEventHandler OnIsContributingChanged;
        event _IAVModalityEvents_OnStreamStateChangedEventHandler OnStreamStateChanged;
        event _IAVModalityEvents_OnActionAvailabilityChangedEventHandler OnActionAvailabilityChanged;
    }

    [ComVisible(false)]
    public delegate void _IAVModalityEvents_OnModalityStateChangedEventHandler(Modality _source, ModalityState _oldState, ModalityState _newState);

    [ComVisible(false)]
    public delegate void _IAVModalityEvents_OnAVModalityPropertyChangedEventHandler(Modality _source, ModalityProperty _property, object _value);

    [ComVisible(false)]
    public delegate void _IAVModalityEvents_OnIsContributingChangedEventHandler(Modality _source, bool _isContributing);

    [ComVisible(false)]
    public delegate void _IAVModalityEvents_OnStreamStateChangedEventHandler(Modality _source, ChannelType _channelType, ChannelState _oldState, ChannelState _newState);

    [ComVisible(false)]
    public delegate void _IAVModalityEvents_OnActionAvailabilityChangedEventHandler(Modality _source, ModalityAction _action, bool _isAvailable);

    /// <summary>
    /// One helper is advised per handler; only the delegate of the event it was made for is set,
    /// so the other methods ignore the call.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IAVModalityEvents_SinkHelper : _IAVModalityEvents
    {
        public int m_dwCookie;
        public _IAVModalityEvents_OnModalityStateChangedEventHandler m_OnModalityStateChangedDelegate;
        public _IAVModalityEvents_OnAVModalityPropertyChangedEventHandler m_OnAVModalityPropertyChangedDelegate;
        public _IAVModalityEvents_OnIsContributingChangedEventHandler m_OnIsContributingChangedDelegate;
        public _IAVModalityEvents_OnStreamStateChangedEventHandler m_OnStreamStateChangedDelegate;
        public _IAVModalityEvents_OnActionAvailabilityChangedEventHandler m_OnActionAvailabilityChangedDelegate;

        internal _IAVModalityEvents_SinkHelper()
        {
        }

        public void OnModalityStateChanged(Modality _source, ModalityState _oldState, ModalityState _newState)
        {
            if (m_OnModalityStateChangedDelegate != null)
                m_OnModalityStateChangedDelegate(_source, _oldState, _newState);
        }

        public void OnAVModalityPropertyChanged(Modality _source, ModalityProperty _property, object _value)
        {
            if (m_OnAVModalityPropertyChangedDelegate != null)
                m_OnAVModalityPropertyChangedDelegate(_source, _property, _value);
        }

        public void OnIsContributingChanged(Modality _source, bool _isContributing)
        {
            if (m_OnIsContributingChangedDelegate != null)
                m_OnIsContributingChangedDelegate(_source, _isContributing);
        }

        public void OnStreamStateChanged(Modality _source, ChannelType _channelType, ChannelState _oldState, ChannelState _newState)
        {
            if (m_OnStreamStateChangedDelegate != null)
                m_OnStreamStateChangedDelegate(_source, _channelType, _oldState, _newState);
        }

        public void OnActionAvailabilityChanged(Modality _source, ModalityAction _action, bool _isAvailable)
        {
            if (m_OnActionAvailabilityChangedDelegate != null)
                m_OnActionAvailabilityChangedDelegate(_source, _action, _isAvailable);
        }
    }

    internal sealed partial class _IAVModalityEvents_EventProvider
    {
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
                foreach (_IAVModalityEvents_SinkHelper sink in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
