namespace UCCollaborationLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System;

    /// <remarks>
    /// The CoClass ConferenceInfoPropertyDictionaryClass.
    /// </remarks>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("40368B76-A6AD-44C8-A088-CDEA0214CB10")]
    [ComImport()]
    public class ConferenceInfoPropertyDictionaryClass : IConferenceInfoPropertyDictionary, ConferenceInfoPropertyDictionary
    {
        /// <summary>
        /// Add method implementation.
        /// </summary>
        /// <param name="@_key">[In] Void* value.</param>
        /// <param name="@_value">[In] Void* value.</param>
        [DispId(0x60020003)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Add([In] [ComAliasName("UCCollaborationLib.ConferenceInfoProperty")] ConferenceInfoProperty @_key, [In] [MarshalAs(UnmanagedType.Struct)] object @_value);
        
        /// <summary>
        /// TryGetValue method implementation.
        /// </summary>
        /// <param name="@_key">[In] Void* value.</param>
        /// <param name="@_value">[Out] Void* value.</param>
        /// <returns>A System.Boolean object.</returns>
        [DispId(0x60020006)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool TryGetValue([In] [ComAliasName("UCCollaborationLib.ConferenceInfoProperty")] ConferenceInfoProperty @_key, [MarshalAs(UnmanagedType.Struct)] out object @_value);
        
        /// <summary>
        /// GetKeyAt method implementation.
        /// </summary>
        /// <param name="@_index">[In] Void* value.</param>
        /// <returns>A UCCollaborationLib.ConferenceInfoProperty object.</returns>
        [DispId(0x60020007)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("UCCollaborationLib.ConferenceInfoProperty")]
        public virtual extern ConferenceInfoProperty GetKeyAt([In] int @_index);
        
        /// <summary>
        /// GetValueAt method implementation.
        /// </summary>
        /// <param name="@_index">[In] Void* value.</param>
        /// <returns>A System.Object object.</returns>
        [DispId(0x60020008)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetValueAt([In] int @_index);
        
        /// <summary>
        /// ContainsKey method implementation.
        /// </summary>
        /// <param name="@_key">[In] Void* value.</param>
        /// <returns>A System.Boolean object.</returns>
        [DispId(0x60020009)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool ContainsKey([In] [ComAliasName("UCCollaborationLib.ConferenceInfoProperty")] ConferenceInfoProperty @_key);
        
        /// <summary>
        /// RemoveAt method implementation.
        /// </summary>
        /// <param name="@_index">[In] Void* value.</param>
        [DispId(0x6002000A)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveAt([In] int @_index);
        
        /// <summary>
        /// Remove method implementation.
        /// </summary>
        /// <param name="@_key">[In] Void* value.</param>
        [DispId(0x6002000B)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In] [ComAliasName("UCCollaborationLib.ConferenceInfoProperty")] ConferenceInfoProperty @_key);
        
        /// <summary>
        /// RemoveAll method implementation.
        /// </summary>
        [DispId(0x6002000C)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveAll();
    }
}
