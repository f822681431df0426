/*
 * Completes the _IContactManagerEvents connection point: the source interface that the client calls back
 * through, the .NET event interface that the runtime binds through _IContactManagerEvents_EventProvider, one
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
    [ComImport, Guid("50D86EE2-288F-44F5-8144-69F6E3B24B90"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IContactManagerEvents
    {
        [DispId(1)]
        void OnGroupAdded([In, MarshalAs(UnmanagedType.Interface)] ContactManager _source, [In, MarshalAs(UnmanagedType.Interface)] Group _group);
        [DispId(2)]
        void OnGroupRemoved([In, MarshalAs(UnmanagedType.Interface)] ContactManager _source, [In, MarshalAs(UnmanagedType.Interface)] Group _group);
        [DispId(3)]
        void OnSearchProviderStateChanged([In, MarshalAs(UnmanagedType.Interface)] ContactManager _source, [In] SearchProviders _provider, [In] SearchProviderStatusType _status);
    }

    [ComEventInterface(typeof(_IContactManagerEvents), typeof(_IContactManagerEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IContactManagerEvents_Event
    {
        event _IContactManagerEvents_OnGroupAddedEventHandler OnGroupAdded;
        event _IContactManagerEvents_OnGroupRemovedEventHandler OnGroupRemoved;
        event _IContactManagerEvents_OnSearchProviderStateChangedEventHandler OnSearchProviderStateChanged;
    }

    [ComVisible(false)]
    public delegate void _IContactManagerEvents_OnGroupAddedEventHandler(ContactManager _source, Group _group);

    [ComVisible(false)]
    public delegate void _IContactManagerEvents_OnGroupRemovedEventHandler(ContactManager _source, Group _group);

    [ComVisible(false)]
    public delegate void _IContactManagerEvents_OnSearchProviderStateChangedEventHandler(ContactManager _source, SearchProviders _provider, SearchProviderStatusType _status);

    /// <summary>
    /// One helper is advised per handler; only the delegate of the event it was made for is set,
    /// so the other methods ignore the call.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IContactManagerEvents_SinkHelper : _IContactManagerEvents
    {
        public int m_dwCookie;
        public _IContactManagerEvents_OnGroupAddedEventHandler m_OnGroupAddedDelegate;
        public _IContactManagerEvents_OnGroupRemovedEventHandler m_OnGroupRemovedDelegate;
        public _IContactManagerEvents_OnSearchProviderStateChangedEventHandler m_OnSearchProviderStateChangedDelegate;

        internal _IContactManagerEvents_SinkHelper()
        {
        }

        public void OnGroupAdded(ContactManager _source, Group _group)
        {
            if (m_OnGroupAddedDelegate != null)
                m_OnGroupAddedDelegate(_source, _group);
        }

        public void OnGroupRemoved(ContactManager _source, Group _group)
        {
            if (m_OnGroupRemovedDelegate != null)
                m_OnGroupRemovedDelegate(_source, _group);
        }

        public void OnSearchProviderStateChanged(ContactManager _source, SearchProviders _provider, SearchProviderStatusType _status)
        {
            if (m_OnSearchProviderStateChangedDelegate != null)
                m_OnSearchProviderStateChangedDelegate(_source, _provider, _status);
        }
    }

    internal sealed partial class _IContactManagerEvents_EventProvider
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
                foreach (_IContactManagerEvents_SinkHelper sink in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
