/*
 * Declares a COM lookup from ModalityProperty keys to property values. It is read by key through
 * TryGetValue and ContainsKey, or by integer index through GetKeyAt and GetValueAt. Values cross
 * as VARIANTs, so each arrives as a plain object that the caller must cast.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;
using System.Runtime.CompilerServices;

namespace UCCollaborationLib
{
    [ComImport]
    [Guid("62074904-8D06-43FE-A531-E63DF7FDC2E7")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IModalityPropertyDictionary
    {
        /// <summary>
        /// The out value is marshalled as a VARIANT, so numbers, strings and booleans from the COM
        /// side come back boxed in object.
        /// </summary>
        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool TryGetValue([In][ComAliasName("UCCollaborationLib.ModalityProperty")] ModalityProperty _propertyType, [MarshalAs(UnmanagedType.Struct)] out object _itemValue);

        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: ComAliasName("UCCollaborationLib.ModalityProperty")]
        ModalityProperty GetKeyAt([In] int _index);

        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetValueAt([In] int _index);

        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool ContainsKey([In][ComAliasName("UCCollaborationLib.ModalityProperty")] ModalityProperty _propertyType);
    }
}
