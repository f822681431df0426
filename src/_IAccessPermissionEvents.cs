/*
 * Completes the _IAccessPermissionEvents connection point: the source interface that the client calls back
 * through, the .NET event interface that the runtime binds through _IAccessPermissionEvents_EventProvider, one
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
    [ComImport, Guid("DC4BC923-6A52-4F02-9F8A-547B606955E7"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IAccessPermissionEvents
    {
        [DispId(1)]
        void OnAccessEntryAdded([In, MarshalAs(UnmanagedType.Interface)] AccessPermission _source, [In, MarshalAs(UnmanagedType.Interface)] AccessEntry _accessEntry);
        [DispId(2)]
        void OnAccessEntryRemoved([In, MarshalAs(UnmanagedType.Interface)] AccessPermission _source, [In, MarshalAs(UnmanagedType.Interface)] AccessEntry _accessEntry);
    }

    [ComEventInterface(typeof(_IAccessPermissionEvents), typeof(_IAccessPermissionEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IAccessPermissionEvents_Event
    {
        event _IAccessPermissionEvents_OnAccessEntryAddedEventHandler OnAccessEntryAdded;
        event _IAccessPermissionEvents_OnAccessEntryRemovedEventHandler OnAccessEntryRemoved;
    }

    [ComVisible(false)]
    public delegate void _IAccessPermissionEvents_OnAccessEntryAddedEventHandler(AccessPermission _source, AccessEntry _accessEntry);

    [ComVisible(false)]
    public delegate void _IAccessPermissionEvents_OnAccessEntryRemovedEventHandler(AccessPermission _source, AccessEntry _accessEntry);

    /// <summary>
    /// One helper is advised per handler; only the delegate of the event it was made for is set,
    /// so the other methods ignore the call.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IAccessPermissionEvents_SinkHelper : _IAccessPermissionEvents
    {
        public int m_dwCookie;
        public _IAccessPermissionEvents_OnAccessEntryAddedEventHandler m_OnAccessEntryAddedDelegate;
        public _IAccessPermissionEvents_OnAccessEntryRemovedEventHandler m_OnAccessEntryRemovedDelegate;

        internal _IAccessPermissionEvents_SinkHelper()
        {
        }

        public void OnAccessEntryAdded(AccessPermission _source, AccessEntry _accessEntry)
        {
            if (m_OnAccessEntryAddedDelegate != null)
                m_OnAccessEntryAddedDelegate(_source, _accessEntry);
        }

        public void OnAccessEntryRemoved(AccessPermission _source, AccessEntry _accessEntry)
        {
            if (m_OnAccessEntryRemovedDelegate != null)
                m_OnAccessEntryRemovedDelegate(_source, _accessEntry);
        }
    }

    internal sealed partial class _IAccessPermissionEvents_EventProvider
    {
        event _IAccessPermissionEvents_OnAccessEntryAddedEventHandler _IAccessPermissionEvents_Event.OnAccessEntryAdded
        {
            add { add_OnAccessEntryAdded(value); }
            remove { remove_OnAccessEntryAdded(value); }
        }

        event _IAccessPermissionEvents_OnAccessEntryRemovedEventHandler _IAccessPermissionEvents_Event.OnAccessEntryRemoved
        {
            add { add_OnAccessEntryRemoved(value); }
            remove { remove_OnAccessEntryRemoved(value); }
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
                foreach (_IAccessPermissionEvents_SinkHelper sink in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
