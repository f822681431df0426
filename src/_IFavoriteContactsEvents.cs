/*
 * Completes the _IFavoriteContactsEvents connection point: the source interface that the client calls back
 * through, the .NET event interface that the runtime binds through _IFavoriteContactsEvents_EventProvider, one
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
    [ComImport, Guid("DAB42E13-500A-409A-AC34-C1BF4719EE2E"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IFavoriteContactsEvents
    {
        [DispId(1)]
        void OnNameChanged([In, MarshalAs(UnmanagedType.Interface)] Group _source, [In, MarshalAs(UnmanagedType.BStr)] string _oldName, [In, MarshalAs(UnmanagedType.BStr)] string _newName);
        [DispId(2)]
        void OnContactAdded([In, MarshalAs(UnmanagedType.Interface)] Group _source, [In, MarshalAs(UnmanagedType.Interface)] Contact _contact);
        [DispId(3)]
        void OnContactRemoved([In, MarshalAs(UnmanagedType.Interface)] Group _source, [In, MarshalAs(UnmanagedType.Interface)] Contact _contact);
    }

    [ComEventInterface(typeof(_IFavoriteContactsEvents), typeof(_IFavoriteContactsEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IFavoriteContactsEvents_Event
    {
        event _IFavoriteContactsEvents_OnNameChangedEventHandler OnNameChanged;
        event _IFavoriteContactsEvents_OnContactAddedEventHandler OnContactAdded;
        event _IFavoriteContactsEvents_OnContactRemovedEventHandler OnContactRemoved;
    }

    [ComVisible(false)]
    public delegate void _IFavoriteContactsEvents_OnNameChangedEventHandler(Group _source, string _oldName, string _newName);

    [ComVisible(false)]
    public delegate void _IFavoriteContactsEvents_OnContactAddedEventHandler(Group _source, Contact _contact);

    [ComVisible(false)]
    public delegate void _IFavoriteContactsEvents_OnContactRemovedEventHandler(Group _source, Contact _contact);

    /// <summary>
    /// One helper is advised per handler; only the delegate of the event it was made for is set,
    /// so the other methods ignore the call.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IFavoriteContactsEvents_SinkHelper : _IFavoriteContactsEvents
    {
        public int m_dwCookie;
        public _IFavoriteContactsEvents_OnNameChangedEventHandler m_OnNameChangedDelegate;
        public _IFavoriteContactsEvents_OnContactAddedEventHandler m_OnContactAddedDelegate;
        public _IFavoriteContactsEvents_OnContactRemovedEventHandler m_OnContactRemovedDelegate;

        internal _IFavoriteContactsEvents_SinkHelper()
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

    internal sealed partial class _IFavoriteContactsEvents_EventProvider
    {
        event _IFavoriteContactsEvents_OnNameChangedEventHandler _IFavoriteContactsEvents_Event.OnNameChanged
        {
            add { add_OnNameChanged(value); }
            remove { remove_OnNameChanged(value); }
        }

        event _IFavoriteContactsEvents_OnContactAddedEventHandler _IFavoriteContactsEvents_Event.OnContactAdded
        {
            add { add_OnContactAdded(value); }
            remove { remove_OnContactAdded(value); }
        }

        event _IFavoriteContactsEvents_OnContactRemovedEventHandler _IFavoriteContactsEvents_Event.OnContactRemoved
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
                foreach (_IFavoriteContactsEvents_SinkHelper sink in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
