/*
 * Exposes a COM collection of conversation contexts for enumeration only. GetEnumerator fetches
 * the COM enumerator, and the custom marshaler wraps it as an IEnumerator so foreach works.
 */
namespace UCCollaborationLib
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using UCCollaborationLib;

    [TypeLibType(4288)]
    [ComImport]
    [Guid("8A88C016-AA5D-4EAE-9C79-7AA5C360ED76")]
    public interface IConversationContextCollection : IEnumerable
    {
        /// <summary>
        /// TypeLibFunc 1 is FRestricted, the usual marking for the -4 new-enum member.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }
}
