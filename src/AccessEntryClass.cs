namespace UCCollaborationLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System;

    /// <remarks>
    /// The CoClass AccessEntryClass.
    /// </remarks>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("B37552F7-36B6-4EF3-80C2-47F17957E683")]
    [ComImport()]
    public class AccessEntryClass : UCCollaborationLib.IAccessEntry, UCCollaborationLib.AccessEntry
    {
        /// <summary>
        /// SetPermission method implementation.
        /// </summary>
        /// <param name="@_permission">[In] Void* value.</param>
        [DispId(0x60020003)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetPermission([In] [MarshalAs(UnmanagedType.Interface)] AccessPermission @_permission);
        
        /// <summary>
        /// ClearPermission method implementation.
        /// </summary>
        [DispId(0x60020004)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ClearPermission();
        
        /// <summary>
        /// CanSetPermission method implementation.
        /// </summary>
        /// <param name="@_permission">[In] Void* value.</param>
        [DispId(0x60020005)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool CanSetPermission([In] [MarshalAs(UnmanagedType.Interface)] AccessPermission @_permission);
        
        /// <summary>
        /// CanClearPermission method implementation.
        /// </summary>
        [DispId(0x60020006)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool CanClearPermission();
    }
}
