/*
 * Wraps the native conversation manager, which hands out Conversation objects: one call takes no
 * arguments and the other joins by conference URL.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UCCollaborationLib
{
    /// <summary>
    /// Events arrive through _IConversationManagerEvents and can be subscribed with += through the
    /// _Event interface.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("UCCollaborationLib._IConversationManagerEvents\0\0")]
    [Guid("C87287D3-0A25-414D-9A92-16A11A2099F0")]
    public class ConversationManagerClass : IConversationManager, ConversationManager, _IConversationManagerEvents_Event
    {
        /// <summary>
        /// FHidden keeps this method and JoinConference out of type-library browsers, but it does
        /// not block calls to them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Conversation AddConversation();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Conversation JoinConference([In, MarshalAs(UnmanagedType.BStr)] string _conferenceUrl);

        public virtual extern event _IConversationManagerEvents_OnConversationAddedEventHandler OnConversationAdded;
        public virtual extern event _IConversationManagerEvents_OnConversationRemovedEventHandler OnConversationRemoved;
        public virtual extern event _IConversationManagerEvents_OnSummarizerStatesChangedEventHandler OnSummarizerStatesChanged;
    }
}
