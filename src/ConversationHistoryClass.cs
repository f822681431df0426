/*
 * Wraps the native conversation history object. Retrieving past history, either in general or for
 * one entry id, and saving all history each start native work and return an AsynchronousOperation
 * rather than a result. CanInvoke reports beforehand whether an action is allowed.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UCCollaborationLib
{
    /// <summary>
    /// ComSourceInterfaces names the native event interface, and implementing the matching _Event
    /// interface lets .NET code subscribe with +=.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("UCCollaborationLib._IConversationHistoryEvents\0\0")]
    [Guid("00B1F05C-924F-4A74-AED2-8EDE3D08DE8B")]
    public class ConversationHistoryClass : IConversationHistory, ConversationHistory, _IConversationHistoryEvents_Event
    {
        /// <summary>
        /// The callback and the state are both optional: the callback crosses as IUnknown and the
        /// state as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AsynchronousOperation RetrievePastHistory([In, Optional, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant] object _conversationHistoryCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AsynchronousOperation RetrievePastHistoryByEntryId([In, MarshalAs(UnmanagedType.BStr)] string _entryId, [In, Optional, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant] object _conversationHistoryCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AsynchronousOperation SaveAllHistory([In, Optional, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant] object _conversationHistoryCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);

        /// <summary>
        /// Takes one ConversationHistoryAction, whose three values pair by name with the three
        /// methods above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        public virtual extern bool CanInvoke([In, ComAliasName("UCCollaborationLib.ConversationHistoryAction")] ConversationHistoryAction _action);
    }
}
