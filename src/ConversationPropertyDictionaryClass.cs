/*
 * Wraps a native dictionary of conversation properties keyed by ConversationProperty, which can be
 * read by key or by index. Every value comes back as an object marshaled from a VARIANT, so
 * callers cast it to the type they expect.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UCCollaborationLib
{
    [ComImport, ClassInterface(ClassInterfaceType.None)]
    [Guid("CE124F88-3665-4A4A-B2E0-76355F832ADF")]
    public class ConversationPropertyDictionaryClass : IConversationPropertyDictionary, ConversationPropertyDictionary
    {
        /// <summary>
        /// Check the bool result before using the out value. The key is sent as its
        /// ConversationProperty integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        public virtual extern bool TryGetValue([In, ComAliasName("UCCollaborationLib.ConversationProperty")] ConversationProperty _propertyType, [MarshalAs(UnmanagedType.Struct)] out object _itemValue);

        /// <summary>
        /// GetKeyAt and GetValueAt let a caller walk the entries by index instead of by key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        [return: ComAliasName("UCCollaborationLib.ConversationProperty")]
        public virtual extern ConversationProperty GetKeyAt([In] int _index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetValueAt([In] int _index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        public virtual extern bool ContainsKey([In, ComAliasName("UCCollaborationLib.ConversationProperty")] ConversationProperty _propertyType);
    }
}
