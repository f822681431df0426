/*
 * Completes the _IUCOfficeIntegrationEvents connection point: the source interface that the client calls back
 * through, the .NET event interface that the runtime binds through _IUCOfficeIntegrationEvents_EventProvider, one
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
    [ComImport, Guid("8C9B6953-33CC-4A04-9DA4-F71AE79DA0C0"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IUCOfficeIntegrationEvents
    {
        [DispId(1)]
        void OnShuttingDown();
    }

    [ComEventInterface(typeof(_IUCOfficeIntegrationEvents), typeof(_IUCOfficeIntegrationEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IUCOfficeIntegrationEvents_Event
    {
        event _IUCOfficeIntegrationEvents_OnShuttingDownEventHandler OnShuttingDown;
    }

    [ComVisible(false)]
    public delegate void _IUCOfficeIntegrationEvents_OnShuttingDownEventHandler();

    /// <summary>
    /// One helper is advised per handler; only the delegate of the event it was made for is set,
    /// so the other methods ignore the call.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IUCOfficeIntegrationEvents_SinkHelper : _IUCOfficeIntegrationEvents
    {
        public int m_dwCookie;
        public _IUCOfficeIntegrationEvents_OnShuttingDownEventHandler m_OnShuttingDownDelegate;

        internal _IUCOfficeIntegrationEvents_SinkHelper()
        {
        }

        public void OnShuttingDown()
        {
            if (m_OnShuttingDownDelegate != null)
                m_OnShuttingDownDelegate();
        }
    }

    internal sealed partial class _IUCOfficeIntegrationEvents_EventProvider
    {
        event _IUCOfficeIntegrationEvents_OnShuttingDownEventHandler _IUCOfficeIntegrationEvents_Event.OnShuttingDown
        {
            add { add_OnShuttingDown(value); }
            remove { remove_OnShuttingDown(value); }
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
                foreach (_IUCOfficeIntegrationEvents_SinkHelper sink in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
