/*
 * Completes the _IConversationWindowEvents connection point: the source interface that the client calls back
 * through, the .NET event interface that the runtime binds through _IConversationWindowEvents_EventProvider, one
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
    [ComImport, Guid("9E0F8FCA-D9C9-47CD-87F4-5554217DFFCC"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IConversationWindowEvents
    {
        [DispId(1)]
        void OnNeedsSizeChange([In, MarshalAs(UnmanagedType.Interface)] ConversationWindow _source, [In] ConversationWindowExtensionSize _extensionSize);
        [DispId(2)]
        void OnNeedsAttention([In, MarshalAs(UnmanagedType.Interface)] ConversationWindow _source);
    }

    [ComEventInterface(typeof(_IConversationWindowEvents), typeof(_IConversationWindowEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IConversationWindowEvents_Event
    {
        event _IConversationWindowEvents_OnNeedsSizeChangeEventHandler OnNeedsSizeChange;
        event _IConversationWindowEvents_OnNeedsAttentionEventHandler OnNeedsAttention;
    }

    [ComVisible(false)]
    public delegate void _IConversationWindowEvents_OnNeedsSizeChangeEventHandler(ConversationWindow _source, ConversationWindowExtensionSize _extensionSize);

    [ComVisible(false)]
    public delegate void _IConversationWindowEvents_OnNeedsAttentionEventHandler(ConversationWindow _source);

    /// <summary>
    /// One helper is advised per handler; only the delegate of the event it was made for is set,
    /// so the other methods ignore the call.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IConversationWindowEvents_SinkHelper : _IConversationWindowEvents
    {
        public int m_dwCookie;
        public _IConversationWindowEvents_OnNeedsSizeChangeEventHandler m_OnNeedsSizeChangeDelegate;
        public _IConversationWindowEvents_OnNeedsAttentionEventHandler m_OnNeedsAttentionDelegate;

        internal _IConversationWindowEvents_SinkHelper()
        {
        }

        public void OnNeedsSizeChange(ConversationWindow _source, ConversationWindowExtensionSize _extensionSize)
        {
            if (m_OnNeedsSizeChangeDelegate != null)
                m_OnNeedsSizeChangeDelegate(_source, _extensionSize);
        }

        public void OnNeedsAttention(ConversationWindow _source)
        {
            if (m_OnNeedsAttentionDelegate != null)
                m_OnNeedsAttentionDelegate(_source);
        }
    }

    internal sealed partial class _IConversationWindowEvents_EventProvider
    {
        event _IConversationWindowEvents_OnNeedsSizeChangeEventHandler _IConversationWindowEvents_Event.OnNeedsSizeChange
        {
            add { add_OnNeedsSizeChange(value); }
            remove { remove_OnNeedsSizeChange(value); }
        }

        event _IConversationWindowEvents_OnNeedsAttentionEventHandler _IConversationWindowEvents_Event.OnNeedsAttention
        {
            add { add_OnNeedsAttention(value); }
            remove { remove_OnNeedsAttention(value); }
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
                foreach (_IConversationWindowEvents_SinkHelper sink in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
