/*
 * Completes the _IVoiceMailsManagerEvents connection point: the source interface that the client calls back
 * through, the .NET event interface that the runtime binds through _IVoiceMailsManagerEvents_EventProvider, one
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
    [ComImport, Guid("B0C10F94-CAB6-4821-9643-D781885A46AF"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IVoiceMailsManagerEvents
    {
        /// <summary>
        /// Dispatched by DispId like any IDispatch source interface, so these numbers must stay
        /// paired with these methods. The sender is typed object here rather than a manager type,
        /// so handlers have to cast it themselves.
        /// </summary>
        [DispId(1)]
        void OnConnectionStateChanged([In, MarshalAs(UnmanagedType.Interface)] object _source, [In] bool _isConnected);
        /// <summary>
        /// The new count is passed through as a 32-bit integer with no range check.
        /// </summary>
        [DispId(2)]
        void OnNewVoiceMailCountSinceLastResetChanged([In, MarshalAs(UnmanagedType.Interface)] object _source, [In] int _newVoiceMailCount);
        /// <summary>
        /// The voicemail argument is marshaled as a VARIANT (UnmanagedType.Struct), so it arrives
        /// as whatever object the interop layer builds from that VARIANT; nothing in this code
        /// inspects or converts it.
        /// </summary>
        [DispId(3)]
        void OnVoiceMailsAdded([In, MarshalAs(UnmanagedType.Interface)] object _source, [In, MarshalAs(UnmanagedType.Struct)] object _voiceMails);
        /// <summary>
        /// Same parameters as OnVoiceMailsAdded; only DispId 4 separates the two calls.
        /// </summary>
        [DispId(4)]
        void OnVoiceMailsRemoved([In, MarshalAs(UnmanagedType.Interface)] object _source, [In, MarshalAs(UnmanagedType.Struct)] object _voiceMails);
        /// <summary>
        /// Same shape once more, under DispId 5.
        /// </summary>
        [DispId(5)]
        void OnVoiceMailsModified([In, MarshalAs(UnmanagedType.Interface)] object _source, [In, MarshalAs(UnmanagedType.Struct)] object _voiceMails);
    }

    /// <summary>
    /// Binds this event interface to the source interface and to the provider whose explicit
    /// accessors appear at the end of this code.
    /// </summary>
    [ComEventInterface(typeof(_IVoiceMailsManagerEvents), typeof(_IVoiceMailsManagerEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IVoiceMailsManagerEvents_Event
    {
        /// <summary>
        /// Each event's delegate mirrors the source method of the same name, keeping object for
        /// both the sender and the voicemail argument.
        /// </summary>
        event _IVoiceMailsManagerEvents_OnConnectionStateChangedEventHandler OnConnectionStateChanged;
        event _IVoiceMailsManagerEvents_OnNewVoiceMailCountSinceLastResetChangedEventHandler OnNewVoiceMailCountSinceLastResetChanged;
        event _IVoiceMailsManagerEvents_OnVoiceMailsAddedEventHandler OnVoiceMailsAdded;
        event _IVoiceMailsManagerEvents_OnVoiceMailsRemovedEventHandler OnVoiceMailsRemoved;
        event _IVoiceMailsManagerEvents_OnVoiceMailsModifiedEventHandler OnVoiceMailsModified;
    }

    /// <summary>
    /// Hidden from COM with ComVisible(false); only .NET handlers use these delegates.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IVoiceMailsManagerEvents_OnConnectionStateChangedEventHandler(object _source, bool _isConnected);

    [ComVisible(false)]
    public delegate void _IVoiceMailsManagerEvents_OnNewVoiceMailCountSinceLastResetChangedEventHandler(object _source, int _newVoiceMailCount);

    [ComVisible(false)]
    public delegate void _IVoiceMailsManagerEvents_OnVoiceMailsAddedEventHandler(object _source, object _voiceMails);

    [ComVisible(false)]
    public delegate void _IVoiceMailsManagerEvents_OnVoiceMailsRemovedEventHandler(object _source, object _voiceMails);

    [ComVisible(false)]
    public delegate void _IVoiceMailsManagerEvents_OnVoiceMailsModifiedEventHandler(object _source, object _voiceMails);

    /// <summary>
    /// One helper is advised per handler; only the delegate of the event it was made for is set,
    /// so the other methods ignore the call.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IVoiceMailsManagerEvents_SinkHelper : _IVoiceMailsManagerEvents
    {
        /// <summary>
        /// Set to the cookie of this helper's advise and read back in Finalize for Unadvise, so it
        /// must not be overwritten while the helper is listed.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Public so the provider can assign the single delegate this helper serves; the other four
        /// remain null.
        /// </summary>
        public _IVoiceMailsManagerEvents_OnConnectionStateChangedEventHandler m_OnConnectionStateChangedDelegate;
        public _IVoiceMailsManagerEvents_OnNewVoiceMailCountSinceLastResetChangedEventHandler m_OnNewVoiceMailCountSinceLastResetChangedDelegate;
        public _IVoiceMailsManagerEvents_OnVoiceMailsAddedEventHandler m_OnVoiceMailsAddedDelegate;
        public _IVoiceMailsManagerEvents_OnVoiceMailsRemovedEventHandler m_OnVoiceMailsRemovedDelegate;
        public _IVoiceMailsManagerEvents_OnVoiceMailsModifiedEventHandler m_OnVoiceMailsModifiedDelegate;

        /// <summary>
        /// Internal constructor, so helpers are created only inside this assembly.
        /// </summary>
        internal _IVoiceMailsManagerEvents_SinkHelper()
        {
        }

        public void OnConnectionStateChanged(object _source, bool _isConnected)
        {
            // A helper built for another event has this field null, so it ignores the call rather
            // than throwing.
            if (m_OnConnectionStateChangedDelegate != null)
                m_OnConnectionStateChangedDelegate(_source, _isConnected);
        }

        public void OnNewVoiceMailCountSinceLastResetChanged(object _source, int _newVoiceMailCount)
        {
            // The count reaches the handler exactly as the source sent it.
            if (m_OnNewVoiceMailCountSinceLastResetChangedDelegate != null)
                m_OnNewVoiceMailCountSinceLastResetChangedDelegate(_source, _newVoiceMailCount);
        }

        public void OnVoiceMailsAdded(object _source, object _voiceMails)
        {
            // The object is passed on as received, with no copy or conversion.
            if (m_OnVoiceMailsAddedDelegate != null)
                m_OnVoiceMailsAddedDelegate(_source, _voiceMails);
        }

        public void OnVoiceMailsRemoved(object _source, object _voiceMails)
        {
            if (m_OnVoiceMailsRemovedDelegate != null)
                m_OnVoiceMailsRemovedDelegate(_source, _voiceMails);
        }

        public void OnVoiceMailsModified(object _source, object _voiceMails)
        {
            if (m_OnVoiceMailsModifiedDelegate != null)
                m_OnVoiceMailsModifiedDelegate(_source, _voiceMails);
        }
    }

    internal sealed partial class _IVoiceMailsManagerEvents_EventProvider
    {
        /// <summary>
        /// Explicit implementation, so this event is reachable only through
        /// _IVoiceMailsManagerEvents_Event. Subscribing or unsubscribing there has the same effect
        /// as calling the provider's matching add_ or remove_ method directly.
        /// </summary>
        event _IVoiceMailsManagerEvents_OnConnectionStateChangedEventHandler _IVoiceMailsManagerEvents_Event.OnConnectionStateChanged
        {
            add { add_OnConnectionStateChanged(value); }
            remove { remove_OnConnectionStateChanged(value); }
        }

        /// <summary>
        /// Forwards the handler unchanged, the same way as the accessors above.
        /// </summary>
        event _IVoiceMailsManagerEvents_OnNewVoiceMailCountSinceLastResetChangedEventHandler _IVoiceMailsManagerEvents_Event.OnNewVoiceMailCountSinceLastResetChanged
        {
            add { add_OnNewVoiceMailCountSinceLastResetChanged(value); }
            remove { remove_OnNewVoiceMailCountSinceLastResetChanged(value); }
        }

        /// <summary>
        /// The three voicemail list events follow the same forwarding pattern.
        /// </summary>
        event _IVoiceMailsManagerEvents_OnVoiceMailsAddedEventHandler _IVoiceMailsManagerEvents_Event.OnVoiceMailsAdded
        {
            add { add_OnVoiceMailsAdded(value); }
            remove { remove_OnVoiceMailsAdded(value); }
        }

        event _IVoiceMailsManagerEvents_OnVoiceMailsRemovedEventHandler _IVoiceMailsManagerEvents_Event.OnVoiceMailsRemoved
        {
            add { add_OnVoiceMailsRemoved(value); }
            remove { remove_OnVoiceMailsRemoved(value); }
        }

        event _IVoiceMailsManagerEvents_OnVoiceMailsModifiedEventHandler _IVoiceMailsManagerEvents_Event.OnVoiceMailsModified
        {
            add { add_OnVoiceMailsModified(value); }
            remove { remove_OnVoiceMailsModified(value); }
        }

        /// <summary>
        /// Called by Dispose: unadvises every sink still listed and releases the connection point,
        /// as the last remove does.
        /// </summary>
        private void Finalize()
        {
            // Locks the provider instance, so this release cannot run at the same time as other
            // code that locks it.
            lock (this)
            {
                // Returns early when the connection point is already null, so calling this twice
                // does nothing.
                if (m_ConnectionPoint == null)
                    return;
                // Unadvises each helper still listed by its own cookie, so the source stops
                // calling it.
                foreach (_IVoiceMailsManagerEvents_SinkHelper sink in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                // Releases the connection point only after the loop, because each Unadvise is made
                // through it.
                Marshal.ReleaseComObject(m_ConnectionPoint);
                // Clearing the field makes the null check above end any later call early.
                m_ConnectionPoint = null;
                // Drops the helper list and, with it, the provider's hold on the handler
                // delegates.
                m_aEventSinkHelpers = null;
            }
        }
    }
}
