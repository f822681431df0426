/*
 * Completes the _IFrequentContactsEvents connection point: the source interface that the client calls back
 * through, the .NET event interface that the runtime binds through _IFrequentContactsEvents_EventProvider, one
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
    [ComImport, Guid("AA186C92-181E-417F-B150-FCA0F367E0FC"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IFrequentContactsEvents
    {
        [DispId(1)]
        void OnNameChanged([In, MarshalAs(UnmanagedType.Interface)] Group _source, [In, MarshalAs(UnmanagedType.BStr)] string _oldName, [In, MarshalAs(UnmanagedType.BStr)] string _newName);
        [DispId(2)]
        void OnContactAdded([In, MarshalAs(UnmanagedType.Interface)] Group _source, [In, MarshalAs(UnmanagedType.Interface)] Contact _contact);
        [DispId(3)]
        void OnContactRemoved([In, MarshalAs(UnmanagedType.Interface)] Group _source, [In, MarshalAs(UnmanagedType.Interface)] Contact _contact);
        [DispId(4)]
        void OnContactPositionChanged([In, MarshalAs(UnmanagedType.Interface)] Group _source, [In, MarshalAs(UnmanagedType.Interface)] Contact _contact, [In] int _oldPosition, [In] int _newPosition);
    }

    [ComEventInterface(typeof(_IFrequentContactsEvents), typeof(_IFrequentContactsEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IFrequentContactsEvents_Event
    {
        event _IFrequentContactsEvents_OnNameChangedEventHandler OnNameChanged;
        event _IFrequentContactsEvents_OnContactAddedEventHandler OnContactAdded;
        event _IFrequentContactsEvents_OnContactRemovedEventHandler OnContactRemoved;
        event _IFrequentContactsEvents_OnContactPositionChangedEventHandler OnContactPositionChanged;
    }

    [ComVisible(false)]
    public delegate void _IFrequentContactsEvents_OnNameChangedEventHandler(Group _source, string _oldName, string _newName);

    [ComVisible(false)]
    public delegate void _IFrequentContactsEvents_OnContactAddedEventHandler(Group _source, Contact _contact);

    [ComVisible(false)]
    public delegate void _IFrequentContactsEvents_OnContactRemovedEventHandler(Group _source, Contact _contact);

    [ComVisible(false)]
    public delegate void _IFrequentContactsEvents_OnContactPositionChangedEventHandler(Group _source, Contact _contact, int _oldPosition, int _newPosition);

    /// <summary>
    /// One helper is advised per handler; only the delegate of the event it was made for is set,
    /// so the other methods ignore the call.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IFrequentContactsEvents_SinkHelper : _IFrequentContactsEvents
    {
        public int m_dwCookie;
        public _IFrequentContactsEvents_OnNameChangedEventHandler m_OnNameChangedDelegate;
        public _IFrequentContactsEvents_OnContactAddedEventHandler m_OnContactAddedDelegate;
        public _IFrequentContactsEvents_OnContactRemovedEventHandler m_OnContactRemovedDelegate;
        public _IFrequentContactsEvents_OnContactPositionChangedEventHandler m_OnContactPositionChangedDelegate;

        internal _IFrequentContactsEvents_SinkHelper()
        {
        }

        public void OnNameChanged(Group _source, string _oldName, string _newName)
        {
            if (m_OnNameChangedDelegate != null)
                m_OnNameChangedDelegate(_source, _oldName, _newName);
        }

        public void OnContactAdded(Group _source, Contact _contact)
        {
            if (m_OnContactAddedDelegate != null)
                m_OnContactAddedDelegate(_source, _contact);
        }

        public void OnContactRemoved(Group _source, Contact _contact)
        {
            if (m_OnContactRemovedDelegate != null)
                m_OnContactRemovedDelegate(_source, _contact);
        }

        public void OnContactPositionChanged(Group _source, Contact _contact, int _oldPosition, int _newPosition)
        {
            if (m_OnContactPositionChangedDelegate != null)
                m_OnContactPositionChangedDelegate(_source, _contact, _oldPosition, _newPosition);
        }
    }

    internal sealed partial class _IFrequentContactsEvents_EventProvider
    {
        event _IFrequentContactsEvents_OnNameChangedEventHandler _IFrequentContactsEvents_Event.OnNameChanged
        {
            add { add_OnNameChanged(value); }
            remove { remove_OnNameChanged(value); }
        }

        event _IFrequentContactsEvents_OnContactAddedEventHandler _IFrequentContactsEvents_Event.OnContactAdded
        {
            add { add_OnContactAdded(value); }
            remove { remove_OnContactAdded(value); }
        }

        event _IFrequentContactsEvents_OnContactRemovedEventHandler _IFrequentContactsEvents_Event.OnContactRemoved
        {
            add { add_OnContactRemoved(value); }
            remove { remove_OnContactRemoved(value); }
        }

        event _IFrequentContactsEvents_OnContactPositionChangedEventHandler _IFrequentContactsEvents_Event.OnContactPositionChanged
        {
            add { add_OnContactPositionChanged(value); }
            remove { remove_OnContactPositionChanged(value); }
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
                foreach (_IFrequentContactsEvents_SinkHelper sink in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
