/*
 * Wraps a native dictionary of conversation state-change details keyed by
 * ConversationStateChangeProperty. It has the same shape as the conversation property dictionary:
 * lookup works by key or by index, and values come back as objects from VARIANTs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UCCollaborationLib
{
    [ComImport, ClassInterface(ClassInterfaceType.None)]
    [Guid("3E40C2D1-0A01-4D22-A5B8-3DA4E7FD0170")]
    public class ConversationStateChangePropertyDictionaryClass : IConversationStateChangePropertyDictionary, ConversationStateChangePropertyDictionary
    {
        /// <summary>
        /// Only two ConversationStateChangeProperty keys are defined, so any other integer cast to
        /// the enum names no defined key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        public virtual extern bool TryGetValue([In, ComAliasName("UCCollaborationLib.ConversationStateChangeProperty")] ConversationStateChangeProperty _propertyType, [MarshalAs(UnmanagedType.Struct)] out object _itemValue);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        [return: ComAliasName("UCCollaborationLib.ConversationStateChangeProperty")]
        public virtual extern ConversationStateChangeProperty GetKeyAt([In] int _index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetValueAt([In] int _index);

        /// <summary>
        /// Tests whether a key is present without fetching its VARIANT value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        public virtual extern bool ContainsKey([In, ComAliasName("UCCollaborationLib.ConversationStateChangeProperty")] ConversationStateChangeProperty _propertyType);
    }
}
