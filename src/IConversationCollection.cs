/*
 * Wraps a COM collection of conversations for .NET callers. Enumeration goes through the standard
 * new-enum member and is turned into an IEnumerator, and IndexOf reports where a given
 * conversation sits.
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

    [Guid("A4E1D1E4-7839-473B-95FA-5D33DDC0D2DD")]
    [TypeLibType(4288)]
    [ComImport]
    public interface IConversationCollection : IEnumerable
    {
        /// <summary>
        /// Dispatch ID -4 is the COM new-enum slot. The custom marshaler converts the returned
        /// IEnumVARIANT, which is what lets foreach run over this interface.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IEnumerator GetEnumerator();

        [DispId(0x60020003)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int IndexOf([MarshalAs(UnmanagedType.Interface), In] Conversation _conversation);
    }
}
