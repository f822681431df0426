/*
 * Completes the _IPreviousConversationsManagerEvents connection point: the source interface that the client calls back
 * through, the .NET event interface that the runtime binds through _IPreviousConversationsManagerEvents_EventProvider, one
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
    [ComImport, Guid("D992371E-5161-453B-97E6-6E7C67BC075E"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IPreviousConversationsManagerEvents
    {
        /// <summary>
        /// The source calls each member through IDispatch by its DispId, not by name, so the
        /// numbers 1 to 5 must stay paired with these methods. Swapping two of them would route one
        /// event's arguments to the other event's handler.
        /// </summary>
        [DispId(1)]
        void OnConnectionStateChanged([In, MarshalAs(UnmanagedType.Interface)] PreviousConversationsManager _source, [In] bool _isConnected);
        /// <summary>
        /// The count arrives as a 32-bit integer and reaches the handler unchanged; nothing on this
        /// path checks its range or sign.
        /// </summary>
        [DispId(2)]
        void OnNewItemCountSinceLastResetChanged([In, MarshalAs(UnmanagedType.Interface)] PreviousConversationsManager _source, [In] int _newItemCount);
        /// <summary>
        /// The collection is marshaled as a COM interface pointer, so the handler receives a
        /// wrapper around the object the source passed, not a .NET copy of its items.
        /// </summary>
        [DispId(3)]
        void OnItemsAdded([In, MarshalAs(UnmanagedType.Interface)] PreviousConversationsManager _source, [In, MarshalAs(UnmanagedType.Interface)] IPreviousConversationCollection _items);
        /// <summary>
        /// Same parameters as OnItemsAdded; only the DispId tells the source's two calls apart.
        /// </summary>
        [DispId(4)]
        void OnItemsRemoved([In, MarshalAs(UnmanagedType.Interface)] PreviousConversationsManager _source, [In, MarshalAs(UnmanagedType.Interface)] IPreviousConversationCollection _items);
        /// <summary>
        /// Same shape again, under DispId 5.
        /// </summary>
        [DispId(5)]
        void OnItemsModified([In, MarshalAs(UnmanagedType.Interface)] PreviousConversationsManager _source, [In, MarshalAs(UnmanagedType.Interface)] IPreviousConversationCollection _items);
    }

    /// <summary>
    /// The attribute ties this event interface to the source interface above and to the provider
    /// class, which the runtime uses to serve subscriptions made through this interface.
    /// </summary>
    [ComEventInterface(typeof(_IPreviousConversationsManagerEvents), typeof(_IPreviousConversationsManagerEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IPreviousConversationsManagerEvents_Event
    {
        /// <summary>
        /// Each event takes the delegate declared below whose parameters match the source method of
        /// the same name, without the marshaling attributes.
        /// </summary>
        event _IPreviousConversationsManagerEvents_OnConnectionStateChangedEventHandler OnConnectionStateChanged;
        event _IPreviousConversationsManagerEvents_OnNewItemCountSinceLastResetChangedEventHandler OnNewItemCountSinceLastResetChanged;
        event _IPreviousConversationsManagerEvents_OnItemsAddedEventHandler OnItemsAdded;
        event _IPreviousConversationsManagerEvents_OnItemsRemovedEventHandler OnItemsRemoved;
        event _IPreviousConversationsManagerEvents_OnItemsModifiedEventHandler OnItemsModified;
    }

    /// <summary>
    /// ComVisible(false) keeps the delegates out of what COM sees; they exist only for .NET
    /// handlers.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPreviousConversationsManagerEvents_OnConnectionStateChangedEventHandler(PreviousConversationsManager _source, bool _isConnected);

    [ComVisible(false)]
    public delegate void _IPreviousConversationsManagerEvents_OnNewItemCountSinceLastResetChangedEventHandler(PreviousConversationsManager _source, int _newItemCount);

    [ComVisible(false)]
    public delegate void _IPreviousConversationsManagerEvents_OnItemsAddedEventHandler(PreviousConversationsManager _source, IPreviousConversationCollection _items);

    [ComVisible(false)]
    public delegate void _IPreviousConversationsManagerEvents_OnItemsRemovedEventHandler(PreviousConversationsManager _source, IPreviousConversationCollection _items);

    [ComVisible(false)]
    public delegate void _IPreviousConversationsManagerEvents_OnItemsModifiedEventHandler(PreviousConversationsManager _source, IPreviousConversationCollection _items);

    /// <summary>
    /// One helper is advised per handler; only the delegate of the event it was made for is set,
    /// so the other methods ignore the call.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IPreviousConversationsManagerEvents_SinkHelper : _IPreviousConversationsManagerEvents
    {
        /// <summary>
        /// Holds the cookie returned when this helper was advised. Finalize hands it back to
        /// Unadvise, so it must stay unchanged while the helper is listed.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// The delegate fields are public so the provider, a separate class, can set the one this
        /// helper serves; the rest stay null.
        /// </summary>
        public _IPreviousConversationsManagerEvents_OnConnectionStateChangedEventHandler m_OnConnectionStateChangedDelegate;
        public _IPreviousConversationsManagerEvents_OnNewItemCountSinceLastResetChangedEventHandler m_OnNewItemCountSinceLastResetChangedDelegate;
        public _IPreviousConversationsManagerEvents_OnItemsAddedEventHandler m_OnItemsAddedDelegate;
        public _IPreviousConversationsManagerEvents_OnItemsRemovedEventHandler m_OnItemsRemovedDelegate;
        public _IPreviousConversationsManagerEvents_OnItemsModifiedEventHandler m_OnItemsModifiedDelegate;

        /// <summary>
        /// Internal, so only code in this assembly, such as the provider, creates helpers.
        /// </summary>
        internal _IPreviousConversationsManagerEvents_SinkHelper()
        {
        }

        public void OnConnectionStateChanged(PreviousConversationsManager _source, bool _isConnected)
        {
            // With this field null, as it is in a helper made for another event, the call returns
            // quietly instead of throwing.
            if (m_OnConnectionStateChangedDelegate != null)
                m_OnConnectionStateChangedDelegate(_source, _isConnected);
        }

        public void OnNewItemCountSinceLastResetChanged(PreviousConversationsManager _source, int _newItemCount)
        {
            if (m_OnNewItemCountSinceLastResetChangedDelegate != null)
                m_OnNewItemCountSinceLastResetChangedDelegate(_source, _newItemCount);
        }

        public void OnItemsAdded(PreviousConversationsManager _source, IPreviousConversationCollection _items)
        {
            if (m_OnItemsAddedDelegate != null)
                m_OnItemsAddedDelegate(_source, _items);
        }

        public void OnItemsRemoved(PreviousConversationsManager _source, IPreviousConversationCollection _items)
        {
            if (m_OnItemsRemovedDelegate != null)
                m_OnItemsRemovedDelegate(_source, _items);
        }

        public void OnItemsModified(PreviousConversationsManager _source, IPreviousConversationCollection _items)
        {
            if (m_OnItemsModifiedDelegate != null)
                m_OnItemsModifiedDelegate(_source, _items);
        }
    }

    internal sealed partial class _IPreviousConversationsManagerEvents_EventProvider
    {
        /// <summary>
        /// Called by Dispose: unadvises every sink still listed and releases the connection point,
        /// as the last remove does.
        /// </summary>
        private void Finalize()
        {
            // Locks the provider object, so this release cannot interleave with other code that
            // locks the same instance.
            lock (this)
            {
                // Returns at once when the connection point is already gone, so a repeated call
                // does nothing.
                if (m_ConnectionPoint == null)
                    return;
                // Each listed helper is unadvised by its own cookie, so the source stops calling
                // it before the connection point is let go.
                foreach (_IPreviousConversationsManagerEvents_SinkHelper sink in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                // The release comes after the loop because every Unadvise is made through this
                // same reference.
                Marshal.ReleaseComObject(m_ConnectionPoint);
                // Clearing the field makes the null check above end any later call early.
                m_ConnectionPoint = null;
                // Dropping the list also drops the provider's references to the helpers and to the
                // handler delegates they hold.
                m_aEventSinkHelpers = null;
            }
        }
    }
}
