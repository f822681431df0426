/*
 * Completes the _IConversationManagerEvents connection point: the source interface that the client calls back
 * through, the .NET event interface that the runtime binds through _IConversationManagerEvents_EventProvider, one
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
    [ComImport, Guid("25025B1B-0084-44D1-B383-9FFC9A99ABCD"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IConversationManagerEvents
    {
        [DispId(1)]
        void OnConversationAdded([In, MarshalAs(UnmanagedType.Interface)] ConversationManager _source, [In, MarshalAs(UnmanagedType.Interface)] Conversation _conversation);
        [DispId(2)]
        void OnConversationRemoved([In, MarshalAs(UnmanagedType.Interface)] ConversationManager _source, [In, MarshalAs(UnmanagedType.Interface)] Conversation _conversation);
        [DispId(3)]
        void OnSummarizerStatesChanged([In, MarshalAs(UnmanagedType.Interface)] ConversationManager _source, [In] ConversationSummarizerStates _states);
    }

    [ComEventInterface(typeof(_IConversationManagerEvents), typeof(_IConversationManagerEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IConversationManagerEvents_Event
    {
        event _IConversationManagerEvents_OnConversationAddedEventHandler OnConversationAdded;
        event _IConversationManagerEvents_OnConversationRemovedEventHandler OnConversationRemoved;
        event _IConversationManagerEvents_OnSummarizerStatesChangedEventHandler OnSummarizerStatesChanged;
    }

    [ComVisible(false)]
    public delegate void _IConversationManagerEvents_OnConversationAddedEventHandler(ConversationManager _source, Conversation _conversation);

    [ComVisible(false)]
    public delegate void _IConversationManagerEvents_OnConversationRemovedEventHandler(ConversationManager _source, Conversation _conversation);

    [ComVisible(false)]
    public delegate void _IConversationManagerEvents_OnSummarizerStatesChangedEventHandler(ConversationManager _source, ConversationSummarizerStates _states);

    /// <summary>
    /// One helper is advised per handler; only the delegate of the event it was made for is set,
    /// so the other methods ignore the call.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IConversationManagerEvents_SinkHelper : _IConversationManagerEvents
    {
        public int m_dwCookie;
        public _IConversationManagerEvents_OnConversationAddedEventHandler m_OnConversationAddedDelegate;
        public _IConversationManagerEvents_OnConversationRemovedEventHandler m_OnConversationRemovedDelegate;
        public _IConversationManagerEvents_OnSummarizerStatesChangedEventHandler m_OnSummarizerStatesChangedDelegate;

        internal _IConversationManagerEvents_SinkHelper()
        {
        }

        public void OnConversationAdded(ConversationManager _source, Conversation _conversation)
        {
            if (m_OnConversationAddedDelegate != null)
                m_OnConversationAddedDelegate(_source, _conversation);
        }

        public void OnConversationRemoved(ConversationManager _source, Conversation _conversation)
        {
            if (m_OnConversationRemovedDelegate != null)
                m_OnConversationRemovedDelegate(_source, _conversation);
        }

        public void OnSummarizerStatesChanged(ConversationManager _source, ConversationSummarizerStates _states)
        {
            if (m_OnSummarizerStatesChangedDelegate != null)
                m_OnSummarizerStatesChangedDelegate(_source, _states);
        }
    }

    internal sealed partial class _IConversationManagerEvents_EventProvider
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
                foreach (_IConversationManagerEvents_SinkHelper sink in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
