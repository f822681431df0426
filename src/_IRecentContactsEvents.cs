/*
 * Completes the _IRecentContactsEvents connection point: the source interface that the client calls back
 * through, the .NET event interface that the runtime binds through _IRecentContactsEvents_EventProvider, one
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
    [ComImport, Guid("011B320C-9AC1-4DDE-B595-3D0014472E2F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IRecentContactsEvents
    {
        [DispId(1)]
        void OnNameChanged([In, MarshalAs(UnmanagedType.Interface)] Group _source, [In, MarshalAs(UnmanagedType.BStr)] string _oldName, [In, MarshalAs(UnmanagedType.BStr)] string _newName);
        [DispId(2)]
        void OnContactAdded([In, MarshalAs(UnmanagedType.Interface)] Group _source, [In, MarshalAs(UnmanagedType.Interface)] Contact _contact);
        [DispId(3)]
        void OnContactRemoved([In, MarshalAs(UnmanagedType.Interface)] Group _source, [In, MarshalAs(UnmanagedType.Interface)] Contact _contact);
    }

    [ComEventInterface(typeof(_IRecentContactsEvents), typeof(_IRecentContactsEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IRecentContactsEvents_Event
    {
        event _IRecentContactsEvents_OnNameChangedEventHandler OnNameChanged;
        event _IRecentContactsEvents_OnContactAddedEventHandler OnContactAdded;
        event _IRecentContactsEvents_OnContactRemovedEventHandler OnContactRemoved;
    }

    [ComVisible(false)]
    public delegate void _IRecentContactsEvents_OnNameChangedEventHandler(Group _source, string _oldName, string _newName);

    [ComVisible(false)]
    public delegate void _IRecentContactsEvents_OnContactAddedEventHandler(Group _source, Contact _contact);

    [ComVisible(false)]
    public delegate void _IRecentContactsEvents_OnContactRemovedEventHandler(Group _source, Contact _contact);

    /// <summary>
    /// One helper is advised per handler; only the delegate of the event it was made for is set,
    /// so the other methods ignore the call.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IRecentContactsEvents_SinkHelper : _IRecentContactsEvents
    {
        public int m_dwCookie;
        public _IRecentContactsEvents_OnNameChangedEventHandler m_OnNameChangedDelegate;
        public _IRecentContactsEvents_OnContactAddedEventHandler m_OnContactAddedDelegate;
        public _IRecentContactsEvents_OnContactRemovedEventHandler m_OnContactRemovedDelegate;

        internal _IRecentContactsEvents_SinkHelper()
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

    internal sealed partial class _IRecentContactsEvents_EventProvider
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
                foreach (_IRecentContactsEvents_SinkHelper sink in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
