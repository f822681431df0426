/*
 * Reads a contact's settings keyed by ContactSetting through COM interop. A caller can test for a
 * key with ContainsKey or fetch a value with TryGetValue. Entries can also be walked by index,
 * calling GetKeyAt and GetValueAt with the same index to pair a key with its value.
 */
namespace UCCollaborationLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("60A8F660-C321-4761-8AFF-41072DCFDD03"), ClassInterface(ClassInterfaceType.None)]
    public class ContactSettingDictionaryClass : IContactSettingDictionary, ContactSettingDictionary
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)]
        public virtual extern bool TryGetValue([In, ComAliasName("UCCollaborationLib.ContactSetting")] ContactSetting _key, [MarshalAs(UnmanagedType.Struct)] out object _value);
        [return: ComAliasName("UCCollaborationLib.ContactSetting")]
        [DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ContactSetting GetKeyAt([In] int _index);
        /// <summary>
        /// Use the same index that was passed to GetKeyAt to get the value belonging to that key.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020005)]
        public virtual extern object GetValueAt([In] int _index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
        public virtual extern bool ContainsKey([In, ComAliasName("UCCollaborationLib.ContactSetting")] ContactSetting _key);
    }
}
