/*
 * Gives read access to a contact's settings keyed by ContactSetting values. Lookup works by key
 * through TryGetValue and ContainsKey, or by position through GetKeyAt and GetValueAt. Values
 * cross COM as VARIANTs and surface as object.
 */
namespace UCCollaborationLib
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using UCCollaborationLib;

    [Guid("FD9000B3-479F-4B16-9D63-70A49E078946")]
    [TypeLibType(4288)]
    [ComImport]
    public interface IContactSettingDictionary
    {
        /// <summary>
        /// The bool is the call's return value and the setting arrives through the out parameter as
        /// a VARIANT, so callers must cast the resulting object or test its type.
        /// </summary>
        [DispId(0x60020002)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool TryGetValue([ComAliasName("UCCollaborationLib.ContactSetting"), In] ContactSetting _key, [MarshalAs(UnmanagedType.Struct)] out object _value);

        [DispId(0x60020004)]
        [return: ComAliasName("UCCollaborationLib.ContactSetting")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ContactSetting GetKeyAt([In] int _index);

        [DispId(0x60020005)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetValueAt([In] int _index);

        [DispId(0x60020006)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ContainsKey([ComAliasName("UCCollaborationLib.ContactSetting"), In] ContactSetting _key);
    }
}
