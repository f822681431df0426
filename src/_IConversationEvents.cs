/*
 * Completes the _IConversationEvents connection point: the source interface that the client calls back
 * through, the .NET event interface that the runtime binds through _IConversationEvents_EventProvider, one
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
    [ComImport, Guid("C63F58CB-EF11-4934-AA3B-2D69244F0780"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IConversationEvents
    {
        /// <summary>
        /// Calls arrive through IDispatch by these DispId numbers, so the number decides which sink
        /// method runs, not the name or the order of the declarations. Changing one would route the
        /// client's callback to a different handler.
        /// </summary>
        [DispId(1)]
        void OnStateChanged([In, MarshalAs(UnmanagedType.Interface)] Conversation _source, [In] ConversationState _oldState, [In] ConversationState _newState);
        /// <summary>
        /// The value is marshaled as a VARIANT and arrives as a plain object whose runtime type
        /// depends on which property changed, so a handler has to test or cast it before use.
        /// </summary>
        [DispId(2)]
        void OnPropertyChanged([In, MarshalAs(UnmanagedType.Interface)] Conversation _source, [In] ConversationProperty _property, [In, MarshalAs(UnmanagedType.Struct)] object _value);
        /// <summary>
        /// Added and removed participants are reported through two separate DispIds with the same
        /// parameter shape. The Participant arrives as an interface pointer wrapped for managed
        /// use.
        /// </summary>
        [DispId(3)]
        void OnParticipantAdded([In, MarshalAs(UnmanagedType.Interface)] Conversation _source, [In, MarshalAs(UnmanagedType.Interface)] Participant _participant);
        [DispId(4)]
        void OnParticipantRemoved([In, MarshalAs(UnmanagedType.Interface)] Conversation _source, [In, MarshalAs(UnmanagedType.Interface)] Participant _participant);
        /// <summary>
        /// The action and its new availability come together in one call, so a handler learns both
        /// which action changed and whether it can now be used.
        /// </summary>
        [DispId(5)]
        void OnActionAvailabilityChanged([In, MarshalAs(UnmanagedType.Interface)] Conversation _source, [In] ConversationAction _action, [In] bool _isAvailable);
        [DispId(6)]
        void OnConversationContextAdded([In, MarshalAs(UnmanagedType.Interface)] Conversation _source, [In, MarshalAs(UnmanagedType.Interface)] ConversationContext _context);
        /// <summary>
        /// Adding and removing a ConversationContext share a signature, as do the link-clicked
        /// callback below. Only the DispId tells them apart on the wire.
        /// </summary>
        [DispId(7)]
        void OnConversationContextRemoved([In, MarshalAs(UnmanagedType.Interface)] Conversation _source, [In, MarshalAs(UnmanagedType.Interface)] ConversationContext _context);
        [DispId(8)]
        void OnConversationContextLinkClicked([In, MarshalAs(UnmanagedType.Interface)] Conversation _source, [In, MarshalAs(UnmanagedType.Interface)] ConversationContext _context);
        /// <summary>
        /// Both strings are marshaled as BSTRs and reach managed code as .NET strings. A null BSTR
        /// from the client comes through as a null string, so handlers should allow for that.
        /// </summary>
        [DispId(9)]
        void OnInitialContextReceived([In, MarshalAs(UnmanagedType.Interface)] Conversation _source, [In, MarshalAs(UnmanagedType.BStr)] string _applicationId, [In, MarshalAs(UnmanagedType.BStr)] string _applicationData);
        [DispId(10)]
        void OnInitialContextSent([In, MarshalAs(UnmanagedType.Interface)] Conversation _source, [In, MarshalAs(UnmanagedType.BStr)] string _applicationId, [In, MarshalAs(UnmanagedType.BStr)] string _applicationData);
        /// <summary>
        /// The received and sent context-data callbacks carry three BSTR strings after the source,
        /// with the data type between the application id and the data.
        /// </summary>
        [DispId(11)]
        void OnContextDataReceived([In, MarshalAs(UnmanagedType.Interface)] Conversation _source, [In, MarshalAs(UnmanagedType.BStr)] string _applicationId, [In, MarshalAs(UnmanagedType.BStr)] string _contextDataType, [In, MarshalAs(UnmanagedType.BStr)] string _contextData);
        [DispId(12)]
        void OnContextDataSent([In, MarshalAs(UnmanagedType.Interface)] Conversation _source, [In, MarshalAs(UnmanagedType.BStr)] string _applicationId, [In, MarshalAs(UnmanagedType.BStr)] string _contextDataType, [In, MarshalAs(UnmanagedType.BStr)] string _contextData);
    }

    /// <summary>
    /// ComEventInterface ties this event interface to the source interface and to the provider
    /// type. When a caller subscribes through this interface on the COM object, the runtime creates
    /// _IConversationEvents_EventProvider and routes the add and remove calls to it.
    /// </summary>
    [ComEventInterface(typeof(_IConversationEvents), typeof(_IConversationEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IConversationEvents_Event
    {
        /// <summary>
        /// Each event here must have a matching explicit add/remove pair on the provider below,
        /// with the same delegate type, or the provider will not implement this interface.
        /// </summary>
        event _IConversationEvents_OnStateChangedEventHandler OnStateChanged;
        event _IConversationEvents_OnPropertyChangedEventHandler OnPropertyChanged;
        event _IConversationEvents_OnParticipantAddedEventHandler OnParticipantAdded;
        event _IConversationEvents_OnParticipantRemovedEventHandler OnParticipantRemoved;
        event _IConversationEvents_OnActionAvailabilityChangedEventHandler OnActionAvailabilityChanged;
        event _IConversationEvents_OnConversationContextAddedEventHandler OnConversationContextAdded;
        event _IConversationEvents_OnConversationContextRemovedEventHandler OnConversationContextRemoved;
        event _IConversationEvents_OnConversationContextLinkClickedEventHandler OnConversationContextLinkClicked;
        event _IConversationEvents_OnInitialContextReceivedEventHandler OnInitialContextReceived;
        event _IConversationEvents_OnInitialContextSentEventHandler OnInitialContextSent;
        event _IConversationEvents_OnContextDataReceivedEventHandler OnContextDataReceived;
        event _IConversationEvents_OnContextDataSentEventHandler OnContextDataSent;
    }

    /// <summary>
    /// Each delegate mirrors one source method without its marshaling attributes. ComVisible(false)
    /// keeps the delegates and the event interface out of what is exposed to COM.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IConversationEvents_OnStateChangedEventHandler(Conversation _source, ConversationState _oldState, ConversationState _newState);

    /// <summary>
    /// The property value is passed as object, exactly as the sink received it from the VARIANT.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IConversationEvents_OnPropertyChangedEventHandler(Conversation _source, ConversationProperty _property, object _value);

    [ComVisible(false)]
    public delegate void _IConversationEvents_OnParticipantAddedEventHandler(Conversation _source, Participant _participant);

    [ComVisible(false)]
    public delegate void _IConversationEvents_OnParticipantRemovedEventHandler(Conversation _source, Participant _participant);

    [ComVisible(false)]
    public delegate void _IConversationEvents_OnActionAvailabilityChangedEventHandler(Conversation _source, ConversationAction _action, bool _isAvailable);

    [ComVisible(false)]
    public delegate void _IConversationEvents_OnConversationContextAddedEventHandler(Conversation _source, ConversationContext _context);

    [ComVisible(false)]
    public delegate void _IConversationEvents_OnConversationContextRemovedEventHandler(Conversation _source, ConversationContext _context);

    [ComVisible(false)]
    public delegate void _IConversationEvents_OnConversationContextLinkClickedEventHandler(Conversation _source, ConversationContext _context);

    /// <summary>
    /// The InitialContext delegates take two strings and the ContextData delegates take three. A
    /// handler attached to the wrong one of a similar-looking pair will not compile, because the
    /// parameter counts differ.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IConversationEvents_OnInitialContextReceivedEventHandler(Conversation _source, string _applicationId, string _applicationData);

    [ComVisible(false)]
    public delegate void _IConversationEvents_OnInitialContextSentEventHandler(Conversation _source, string _applicationId, string _applicationData);

    [ComVisible(false)]
    public delegate void _IConversationEvents_OnContextDataReceivedEventHandler(Conversation _source, string _applicationId, string _contextDataType, string _contextData);

    [ComVisible(false)]
    public delegate void _IConversationEvents_OnContextDataSentEventHandler(Conversation _source, string _applicationId, string _contextDataType, string _contextData);

    /// <summary>
    /// One helper is advised per handler; only the delegate of the event it was made for is set,
    /// so the other methods ignore the call.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IConversationEvents_SinkHelper : _IConversationEvents
    {
        /// <summary>
        /// Holds the cookie returned for this helper's connection. Finalize passes it to Unadvise,
        /// so it must stay unchanged while the helper is listed.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// There is one delegate field for each of the twelve events. Fields left null make the
        /// matching sink method do nothing.
        /// </summary>
        public _IConversationEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;
        public _IConversationEvents_OnPropertyChangedEventHandler m_OnPropertyChangedDelegate;
        public _IConversationEvents_OnParticipantAddedEventHandler m_OnParticipantAddedDelegate;
        public _IConversationEvents_OnParticipantRemovedEventHandler m_OnParticipantRemovedDelegate;
        public _IConversationEvents_OnActionAvailabilityChangedEventHandler m_OnActionAvailabilityChangedDelegate;
        public _IConversationEvents_OnConversationContextAddedEventHandler m_OnConversationContextAddedDelegate;
        public _IConversationEvents_OnConversationContextRemovedEventHandler m_OnConversationContextRemovedDelegate;
        public _IConversationEvents_OnConversationContextLinkClickedEventHandler m_OnConversationContextLinkClickedDelegate;
        public _IConversationEvents_OnInitialContextReceivedEventHandler m_OnInitialContextReceivedDelegate;
        public _IConversationEvents_OnInitialContextSentEventHandler m_OnInitialContextSentDelegate;
        public _IConversationEvents_OnContextDataReceivedEventHandler m_OnContextDataReceivedDelegate;
        public _IConversationEvents_OnContextDataSentEventHandler m_OnContextDataSentDelegate;

        /// <summary>
        /// The constructor is internal, so only code in this assembly, such as the provider, can
        /// create helpers.
        /// </summary>
        internal _IConversationEvents_SinkHelper()
        {
        }

        /// <summary>
        /// The null check is what lets a helper made for a different event safely receive this
        /// callback. Without it the call would throw a NullReferenceException back into the sink.
        /// </summary>
        public void OnStateChanged(Conversation _source, ConversationState _oldState, ConversationState _newState)
        {
            if (m_OnStateChangedDelegate != null)
                m_OnStateChangedDelegate(_source, _oldState, _newState);
        }

        /// <summary>
        /// The property and its boxed value are handed to the handler unchanged.
        /// </summary>
        public void OnPropertyChanged(Conversation _source, ConversationProperty _property, object _value)
        {
            if (m_OnPropertyChangedDelegate != null)
                m_OnPropertyChangedDelegate(_source, _property, _value);
        }

        public void OnParticipantAdded(Conversation _source, Participant _participant)
        {
            if (m_OnParticipantAddedDelegate != null)
                m_OnParticipantAddedDelegate(_source, _participant);
        }

        public void OnParticipantRemoved(Conversation _source, Participant _participant)
        {
            if (m_OnParticipantRemovedDelegate != null)
                m_OnParticipantRemovedDelegate(_source, _participant);
        }

        /// <summary>
        /// The availability flag is forwarded as received, so a handler sees false as well as true
        /// transitions.
        /// </summary>
        public void OnActionAvailabilityChanged(Conversation _source, ConversationAction _action, bool _isAvailable)
        {
            if (m_OnActionAvailabilityChangedDelegate != null)
                m_OnActionAvailabilityChangedDelegate(_source, _action, _isAvailable);
        }

        public void OnConversationContextAdded(Conversation _source, ConversationContext _context)
        {
            if (m_OnConversationContextAddedDelegate != null)
                m_OnConversationContextAddedDelegate(_source, _context);
        }

        public void OnConversationContextRemoved(Conversation _source, ConversationContext _context)
        {
            if (m_OnConversationContextRemovedDelegate != null)
                m_OnConversationContextRemovedDelegate(_source, _context);
        }

        public void OnConversationContextLinkClicked(Conversation _source, ConversationContext _context)
        {
            if (m_OnConversationContextLinkClickedDelegate != null)
                m_OnConversationContextLinkClickedDelegate(_source, _context);
        }

        /// <summary>
        /// The application id and data strings are passed through in the order the client sent
        /// them.
        /// </summary>
        public void OnInitialContextReceived(Conversation _source, string _applicationId, string _applicationData)
        {
            if (m_OnInitialContextReceivedDelegate != null)
                m_OnInitialContextReceivedDelegate(_source, _applicationId, _applicationData);
        }

        public void OnInitialContextSent(Conversation _source, string _applicationId, string _applicationData)
        {
            if (m_OnInitialContextSentDelegate != null)
                m_OnInitialContextSentDelegate(_source, _applicationId, _applicationData);
        }

        /// <summary>
        /// The three strings are forwarded in the same order the interface declares: application
        /// id, data type, then data.
        /// </summary>
        public void OnContextDataReceived(Conversation _source, string _applicationId, string _contextDataType, string _contextData)
        {
            if (m_OnContextDataReceivedDelegate != null)
                m_OnContextDataReceivedDelegate(_source, _applicationId, _contextDataType, _contextData);
        }

        public void OnContextDataSent(Conversation _source, string _applicationId, string _contextDataType, string _contextData)
        {
            if (m_OnContextDataSentDelegate != null)
                m_OnContextDataSentDelegate(_source, _applicationId, _contextDataType, _contextData);
        }
    }

    internal sealed partial class _IConversationEvents_EventProvider
    {
        /// <summary>
        /// This explicit implementation forwards to the add_OnStateChanged and
        /// remove_OnStateChanged methods in the other part of this partial class. That is how a
        /// subscription made through _IConversationEvents_Event reaches the provider's advise
        /// logic.
        /// </summary>
        event _IConversationEvents_OnStateChangedEventHandler _IConversationEvents_Event.OnStateChanged
        {
            add { add_OnStateChanged(value); }
            remove { remove_OnStateChanged(value); }
        }

        event _IConversationEvents_OnPropertyChangedEventHandler _IConversationEvents_Event.OnPropertyChanged
        {
            add { add_OnPropertyChanged(value); }
            remove { remove_OnPropertyChanged(value); }
        }

        /// <summary>
        /// Added and removed participants are separate events, each with its own add/remove pair,
        /// so subscribing to one never advises a sink for the other.
        /// </summary>
        event _IConversationEvents_OnParticipantAddedEventHandler _IConversationEvents_Event.OnParticipantAdded
        {
            add { add_OnParticipantAdded(value); }
            remove { remove_OnParticipantAdded(value); }
        }

        event _IConversationEvents_OnParticipantRemovedEventHandler _IConversationEvents_Event.OnParticipantRemoved
        {
            add { add_OnParticipantRemoved(value); }
            remove { remove_OnParticipantRemoved(value); }
        }

        /// <summary>
        /// Each remaining pair follows the same forwarding pattern. Renaming an event here without
        /// renaming its add_ or remove_ method breaks the build.
        /// </summary>
        event _IConversationEvents_OnActionAvailabilityChangedEventHandler _IConversationEvents_Event.OnActionAvailabilityChanged
        {
            add { add_OnActionAvailabilityChanged(value); }
            remove { remove_OnActionAvailabilityChanged(value); }
        }

        event _IConversationEvents_OnConversationContextAddedEventHandler _IConversationEvents_Event.OnConversationContextAdded
        {
            add { add_OnConversationContextAdded(value); }
            remove { remove_OnConversationContextAdded(value); }
        }

        event _IConversationEvents_OnConversationContextRemovedEventHandler _IConversationEvents_Event.OnConversationContextRemoved
        {
            add { add_OnConversationContextRemoved(value); }
            remove { remove_OnConversationContextRemoved(value); }
        }

        event _IConversationEvents_OnConversationContextLinkClickedEventHandler _IConversationEvents_Event.OnConversationContextLinkClicked
        {
            add { add_OnConversationContextLinkClicked(value); }
            remove { remove_OnConversationContextLinkClicked(value); }
        }

        /// <summary>
        /// The InitialContext and ContextData events forward the same way. Their handlers receive
        /// the strings the sink was given, without copying or checking them.
        /// </summary>
        event _IConversationEvents_OnInitialContextReceivedEventHandler _IConversationEvents_Event.OnInitialContextReceived
        {
            add { add_OnInitialContextReceived(value); }
            remove { remove_OnInitialContextReceived(value); }
        }

        event _IConversationEvents_OnInitialContextSentEventHandler _IConversationEvents_Event.OnInitialContextSent
        {
            add { add_OnInitialContextSent(value); }
            remove { remove_OnInitialContextSent(value); }
        }

        event _IConversationEvents_OnContextDataReceivedEventHandler _IConversationEvents_Event.OnContextDataReceived
        {
            add { add_OnContextDataReceived(value); }
            remove { remove_OnContextDataReceived(value); }
        }

        /// <summary>
        /// This is the last of the twelve forwarding pairs. Every event declared in
        /// _IConversationEvents_Event has one, which the interface implementation requires.
        /// </summary>
        event _IConversationEvents_OnContextDataSentEventHandler _IConversationEvents_Event.OnContextDataSent
        {
            add { add_OnContextDataSent(value); }
            remove { remove_OnContextDataSent(value); }
        }

        /// <summary>
        /// Called by Dispose: unadvises every sink still listed and releases the connection point,
        /// as the last remove does.
        /// </summary>
        private void Finalize()
        {
            // The method locks this instance, so teardown cannot interleave with any other code on
            // this provider that locks the same object.
            lock (this)
            {
                // A null connection point means nothing is advised or the provider was already
                // released, so a second call returns here and does nothing.
                if (m_ConnectionPoint == null)
                    return;
                // Each listed sink is unadvised by its own cookie while the connection point is
                // still alive. Releasing the connection point first would leave these Unadvise
                // calls on a released object.
                foreach (_IConversationEvents_SinkHelper sink in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                // This decrements the runtime callable wrapper's reference count for the
                // connection point. After this, the field must not be used, which is why it is
                // cleared next.
                Marshal.ReleaseComObject(m_ConnectionPoint);
                // Clearing the field is what makes the null check above return on a later call.
                m_ConnectionPoint = null;
                // The sink list is dropped along with the connection point, so no stale helpers or
                // cookies remain referenced after teardown.
                m_aEventSinkHelpers = null;
            }
        }
    }
}
