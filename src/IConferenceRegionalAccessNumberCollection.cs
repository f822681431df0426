/*
 * Declares the collection of regional access numbers, reached only by enumeration.
 */
namespace UCCollaborationLib
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Regional access numbers can only be read by enumeration, because the interface declares no
    /// count or indexer.
    /// </summary>
    [ComImport, Guid("187407AC-2E2B-4967-878A-6EB2456BA815"), TypeLibType((short) 4288)]
    public interface IConferenceRegionalAccessNumberCollection : IEnumerable
    {
        /// <summary>
        /// Dispatch id -4 is the COM enumerator slot. The custom marshaler wraps the returned
        /// IEnumVARIANT as a .NET IEnumerator so foreach works.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }
}
