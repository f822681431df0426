/*
 * Completes the _IContactEvents connection point: the source interface that the client calls back
 * through, the .NET event interface that the runtime binds through _IContactEvents_EventProvider, one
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
    [ComImport, Guid("B1C6ECC3-1EA7-495D-9337-02FE4FB723F0"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IContactEvents
    {
        [DispId(1)]
        void OnContactInformationChanged([In, MarshalAs(UnmanagedType.Interface)] Contact _source, [In] ContactInformationType _informationType);
        [DispId(2)]
        void OnSettingChanged([In, MarshalAs(UnmanagedType.Interface)] Contact _source, [In] ContactSetting _setting);
        [DispId(3)]
        void OnUriChanged([In, MarshalAs(UnmanagedType.Interface)] Contact _source, [In, MarshalAs(UnmanagedType.BStr)] string _oldUri, [In, MarshalAs(UnmanagedType.BStr)] string _newUri);
    }

    [ComEventInterface(typeof(_IContactEvents), typeof(_IContactEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IContactEvents_Event
    {
        event _IContactEvents_OnContactInformationChangedEventHandler OnContactInformationChanged;
        event _IContactEvents_OnSettingChangedEventHandler OnSettingChanged;
        event _IContactEvents_OnUriChangedEventHandler OnUriChanged;
    }

    [ComVisible(false)]
    public delegate void _IContactEvents_OnContactInformationChangedEventHandler(Contact _source, ContactInformationType _informationType);

    [ComVisible(false)]
    public delegate void _IContactEvents_OnSettingChangedEventHandler(Contact _source, ContactSetting _setting);

    [ComVisible(false)]
    public delegate void _IContactEvents_OnUriChangedEventHandler(Contact _source, string _oldUri, string _newUri);

    /// <summary>
    /// One helper is advised per handler; only the delegate of the event it was made for is set,
    /// so the other methods ignore the call.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IContactEvents_SinkHelper : _IContactEvents
    {
        public int m_dwCookie;
        public _IContactEvents_OnContactInformationChangedEventHandler m_OnContactInformationChangedDelegate;
        public _IContactEvents_OnSettingChangedEventHandler m_OnSettingChangedDelegate;
        public _IContactEvents_OnUriChangedEventHandler m_OnUriChangedDelegate;

        internal _IContactEvents_SinkHelper()
        {
        }

        public void OnContactInformationChanged(Contact _source, ContactInformationType _informationType)
        {
            if (m_OnContactInformationChangedDelegate != null)
                m_OnContactInformationChangedDelegate(_source, _informationType);
        }

        public void OnSettingChanged(Contact _source, ContactSetting _setting)
        {
            if (m_OnSettingChangedDelegate != null)
                m_OnSettingChangedDelegate(_source, _setting);
        }

        public void OnUriChanged(Contact _source, string _oldUri, string _newUri)
        {
            if (m_OnUriChangedDelegate != null)
                m_OnUriChangedDelegate(_source, _oldUri, _newUri);
        }
    }

    internal sealed partial class _IContactEvents_EventProvider
    {
        event _IContactEvents_OnContactInformationChangedEventHandler _IContactEvents_Event.OnContactInformationChanged
        {
            add { add_OnContactInformationChanged(value); }
            remove { remove_OnContactInformationChanged(value); }
        }

        event _IContactEvents_OnSettingChangedEventHandler _IContactEvents_Event.OnSettingChanged
        {
            add { add_OnSettingChanged(value); }
            remove { remove_OnSettingChanged(value); }
        }

        event _IContactEvents_OnUriChangedEventHandler _IContactEvents_Event.OnUriChanged
        {
            add { add_OnUriChanged(value); }
            remove { remove_OnUriChanged(value); }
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
                foreach (_IContactEvents_SinkHelper sink in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
