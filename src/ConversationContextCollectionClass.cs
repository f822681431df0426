/*
 * Wraps a native collection of conversation contexts so that .NET code can walk it with foreach.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UCCollaborationLib
{
    [ComImport, ClassInterface(ClassInterfaceType.None)]
    [Guid("653A42DA-8411-4902-8013-574F1AEEC476")]
    public class ConversationContextCollectionClass : IConversationContextCollection, ConversationContextCollection, System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 marks the COM new-enum member, and the custom marshaler turns the native
        /// variant enumerator into an IEnumerator, which is what lets foreach work on this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }
}
