/*
 * Lists the client's conversations through COM interop. GetEnumerator lets foreach walk the
 * collection, and IndexOf reports the position of a given conversation.
 */
namespace UCCollaborationLib
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("373B822D-C7EE-4763-93A7-86BB2EA7E031")]
    public class ConversationCollectionClass : IConversationCollection, ConversationCollection, IEnumerable
    {
        // Methods
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(1), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Takes a Conversation interface pointer and returns its position as an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)]
        public virtual extern int IndexOf([MarshalAs(UnmanagedType.Interface), In] Conversation _conversation);
    }
}
