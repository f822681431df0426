/*
 * Completes the _ISelfEvents connection point: the source interface that the client calls back
 * through, the .NET event interface that the runtime binds through _ISelfEvents_EventProvider, one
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
    [ComImport, Guid("06437ABB-C419-4B11-A474-1A2B02FBD646"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _ISelfEvents
    {
        [DispId(1)]
        void OnPhonesChanged([In, MarshalAs(UnmanagedType.Interface)] Self _source);
        [DispId(2)]
        void OnResiliencyModeChanged([In, MarshalAs(UnmanagedType.Interface)] Self _source, [In] bool _isInResiliencyMode);
    }

    [ComEventInterface(typeof(_ISelfEvents), typeof(_ISelfEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _ISelfEvents_Event
    {
        event _ISelfEvents_OnPhonesChangedEventHandler OnPhonesChanged;
        event _ISelfEvents_OnResiliencyModeChangedEventHandler OnResiliencyModeChanged;
    }

    [ComVisible(false)]
    public delegate void _ISelfEvents_OnPhonesChangedEventHandler(Self _source);

    [ComVisible(false)]
    public delegate void _ISelfEvents_OnResiliencyModeChangedEventHandler(Self _source, bool _isInResiliencyMode);

    /// <summary>
    /// One helper is advised per handler; only the delegate of the event it was made for is set,
    /// so the other methods ignore the call.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ISelfEvents_SinkHelper : _ISelfEvents
    {
        public int m_dwCookie;
        public _ISelfEvents_OnPhonesChangedEventHandler m_OnPhonesChangedDelegate;
        public _ISelfEvents_OnResiliencyModeChangedEventHandler m_OnResiliencyModeChangedDelegate;

        internal _ISelfEvents_SinkHelper()
        {
        }

        public void OnPhonesChanged(Self _source)
        {
            if (m_OnPhonesChangedDelegate != null)
                m_OnPhonesChangedDelegate(_source);
        }

        public void OnResiliencyModeChanged(Self _source, bool _isInResiliencyMode)
        {
            if (m_OnResiliencyModeChangedDelegate != null)
                m_OnResiliencyModeChangedDelegate(_source, _isInResiliencyMode);
        }
    }

    internal sealed partial class _ISelfEvents_EventProvider
    {
        event _ISelfEvents_OnPhonesChangedEventHandler _ISelfEvents_Event.OnPhonesChanged
        {
            add { add_OnPhonesChanged(value); }
            remove { remove_OnPhonesChanged(value); }
        }

        event _ISelfEvents_OnResiliencyModeChangedEventHandler _ISelfEvents_Event.OnResiliencyModeChanged
        {
            add { add_OnResiliencyModeChanged(value); }
            remove { remove_OnResiliencyModeChanged(value); }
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
                foreach (_ISelfEvents_SinkHelper sink in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
