/*
 * Declares a COM lookup keyed by ModalityStateChangeProperty, with the same four members as the
 * other modality dictionaries: TryGetValue and ContainsKey by key, and GetKeyAt and GetValueAt by
 * integer index. Values are VARIANTs and reach managed code as object, so the caller casts them.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;
using System.Runtime.CompilerServices;

namespace UCCollaborationLib
{
    [ComImport]
    [Guid("C79E4169-535F-4A41-8DE2-C65A90D9503D")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IModalityStateChangePropertyDictionary
    {
        /// <summary>
        /// Reusing the same DispId numbers as the other dictionaries is valid, because a DispId
        /// only needs to be unique within one interface.
        /// </summary>
        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool TryGetValue([In][ComAliasName("UCCollaborationLib.ModalityStateChangeProperty")] ModalityStateChangeProperty _modalityType, [MarshalAs(UnmanagedType.Struct)] out object _itemValue);

        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: ComAliasName("UCCollaborationLib.ModalityStateChangeProperty")]
        ModalityStateChangeProperty GetKeyAt([In] int _index);

        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetValueAt([In] int _index);

        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool ContainsKey([In][ComAliasName("UCCollaborationLib.ModalityStateChangeProperty")] ModalityStateChangeProperty _modalityType);
    }
}
