/*
 * Declares a COM dictionary that maps ModalityTypes keys to Modality objects. It can be read by
 * key through TryGetValue and ContainsKey, or by integer index through GetKeyAt and GetValueAt.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;
using System.Runtime.CompilerServices;

namespace UCCollaborationLib
{
    [ComImport]
    [Guid("ED5040FA-8F8F-4876-BF6D-9C62F5EFFD5B")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IModalityDictionary
    {
        /// <summary>
        /// Presence comes back as the bool result, and the modality comes back through an out
        /// parameter marshalled as a COM interface, so the caller checks the bool before using
        /// _itemValue.
        /// </summary>
        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool TryGetValue([In][ComAliasName("UCCollaborationLib.ModalityTypes")] ModalityTypes _modalityType, [MarshalAs(UnmanagedType.Interface)] out Modality _itemValue);

        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: ComAliasName("UCCollaborationLib.ModalityTypes")]
        ModalityTypes GetKeyAt([In] int _index);

        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Modality GetValueAt([In] int _index);

        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool ContainsKey([In][ComAliasName("UCCollaborationLib.ModalityTypes")] ModalityTypes _modalityType);
    }
}
