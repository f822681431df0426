/*
 * Completes the _ICustomGroupEvents connection point: the source interface that the client calls back
 * through, the .NET event interface that the runtime binds through _ICustomGroupEvents_EventProvider, one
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
    [ComImport, Guid("F719ED75-B7BD-45D3-9097-254509226F20"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _ICustomGroupEvents
    {
        [DispId(1)]
        void OnNameChanged([In, MarshalAs(UnmanagedType.Interface)] Group _source, [In, MarshalAs(UnmanagedType.BStr)] string _oldName, [In, MarshalAs(UnmanagedType.BStr)] string _newName);
        [DispId(2)]
        void OnContactAdded([In, MarshalAs(UnmanagedType.Interface)] Group _source, [In, MarshalAs(UnmanagedType.Interface)] Contact _contact);
        [DispId(3)]
        void OnContactRemoved([In, MarshalAs(UnmanagedType.Interface)] Group _source, [In, MarshalAs(UnmanagedType.Interface)] Contact _contact);
    }

    [ComEventInterface(typeof(_ICustomGroupEvents), typeof(_ICustomGroupEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _ICustomGroupEvents_Event
    {
        event _ICustomGroupEvents_OnNameChangedEventHandler OnNameChanged;
        event _ICustomGroupEvents_OnContactAddedEventHandler OnContactAdded;
        event _ICustomGroupEvents_OnContactRemovedEventHandler OnContactRemoved;
    }

    [ComVisible(false)]
    public delegate void _ICustomGroupEvents_OnNameChangedEventHandler(Group _source, string _oldName, string _newName);

    [ComVisible(false)]
    public delegate void _ICustomGroupEvents_OnContactAddedEventHandler(Group _source, Contact _contact);

    [ComVisible(false)]
    public delegate void _ICustomGroupEvents_OnContactRemovedEventHandler(Group _source, Contact _contact);

    /// <summary>
    /// One helper is advised per handler; only the delegate of the event it was made for is set,
    /// so the other methods ignore the call.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ICustomGroupEvents_SinkHelper : _ICustomGroupEvents
    {
        public int m_dwCookie;
        public _ICustomGroupEvents_OnNameChangedEventHandler m_OnNameChangedDelegate;
        public _ICustomGroupEvents_OnContactAddedEventHandler m_OnContactAddedDelegate;
        public _ICustomGroupEvents_OnContactRemovedEventHandler m_OnContactRemovedDelegate;

        internal _ICustomGroupEvents_SinkHelper()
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
    }

    internal sealed partial class _ICustomGroupEvents_EventProvider
    {
        event _ICustomGroupEvents_OnNameChangedEventHandler _ICustomGroupEvents_Event.OnNameChanged
        {
            add { add_OnNameChanged(value); }
            remove { remove_OnNameChanged(value); }
        }

        event _ICustomGroupEvents_OnContactAddedEventHandler _ICustomGroupEvents_Event.OnContactAdded
        {
            add { add_OnContactAdded(value); }
            remove { remove_OnContactAdded(value); }
        }

        event _ICustomGroupEvents_OnContactRemovedEventHandler _ICustomGroupEvents_Event.OnContactRemoved
        {
            add { add_OnContactRemoved(value); }
            remove { remove_OnContactRemoved(value); }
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
                foreach (_ICustomGroupEvents_SinkHelper sink in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
