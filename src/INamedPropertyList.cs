/*
 * Declares a COM list of properties keyed by string IDs rather than by an enum. The caller fills
 * it with Add, empties it with Clear and shrinks it with RemoveAt. It is read by position with
 * GetIDAt and GetValueAt, or by ID with TryGetValue. IDs cross as BSTRs and values as VARIANTs.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;
using System.Runtime.CompilerServices;

namespace UCCollaborationLib
{
    [ComImport]
    [Guid("1A8A9402-E89F-40AE-88A8-B328391684B6")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface INamedPropertyList
    {
        /// <summary>
        /// Add accepts any automation-compatible value boxed in object.
        /// </summary>
        [DispId(1610743808)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Add([In][MarshalAs(UnmanagedType.BStr)] string _propertyID, [In][MarshalAs(UnmanagedType.Struct)] object _propertyValue);

        [DispId(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Clear();

        /// <summary>
        /// RemoveAt works by position, not by ID, so removing a known ID means first finding its
        /// index through GetIDAt.
        /// </summary>
        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void RemoveAt([In] int _index);

        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetIDAt([In] int _index);

        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetValueAt([In] int _index);

        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool TryGetValue([In] [MarshalAs(UnmanagedType.BStr)] string _propertyID, [MarshalAs(UnmanagedType.Struct)] out object _propertyValue);
    }
}
