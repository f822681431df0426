namespace UCCollaborationLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System;

    /// <remarks>
    /// The CoClass AccessPermissionClass.
    /// </remarks>
    [ComSourceInterfaces("UCCollaborationLib._IAccessPermissionEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("19CC2B4B-2489-450C-9708-A6C28282AA76")]
    [ComImport()]
    public class AccessPermissionClass : UCCollaborationLib.IAccessPermission, UCCollaborationLib.AccessPermission, UCCollaborationLib._IAccessPermissionEvents_Event
    {
        
        /// <summary>
        /// TryGetValue method implementation.
        /// </summary>
        /// <param name="@_scope">[In] Void* value.</param>
        /// <param name="@_entryId">[In] Void* value.</param>
        /// <param name="@_accessEntry">[Out] Void* value.</param>
        [DispId(0x60020002)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool TryGetValue([In] [ComAliasName("UCCollaborationLib.AccessEntryScope")] AccessEntryScope @_scope, [In] [MarshalAs(UnmanagedType.BStr)] string @_entryId, [MarshalAs(UnmanagedType.Interface)] out AccessEntry @_accessEntry);
        
        /// <summary>
        /// GetAccessEntry method implementation.
        /// </summary>
        /// <param name="@_scope">[In] Void* value.</param>
        /// <param name="@_entryId">[In] Void* value.</param>
        /// <param name="@_accessEntry">[Out] Void* value.</param>
        [DispId(0x60020003)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetAccessEntry([In] [ComAliasName("UCCollaborationLib.AccessEntryScope")] AccessEntryScope @_scope, [In] [MarshalAs(UnmanagedType.BStr)] string @_entryId, [MarshalAs(UnmanagedType.Interface)] out AccessEntry @_accessEntry);

        public virtual extern event _IAccessPermissionEvents_OnAccessEntryAddedEventHandler OnAccessEntryAdded;
        public virtual extern event _IAccessPermissionEvents_OnAccessEntryRemovedEventHandler OnAccessEntryRemoved;
    }
}
