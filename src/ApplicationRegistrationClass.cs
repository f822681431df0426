namespace UCCollaborationLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System;

    /// <remarks>
    /// The CoClass ApplicationRegistrationClass.
    /// </remarks>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("B7A53E76-8630-4A93-9771-940012A1371B")]
    [ComImport()]
    public class ApplicationRegistrationClass : IApplicationRegistration, ApplicationRegistration
    {
        /// <summary>
        /// AddRegistration method implementation.
        /// </summary>
        [DispId(0x60020000)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddRegistration();
        
        /// <summary>
        /// RemoveRegistration method implementation.
        /// </summary>
        [DispId(0x60020001)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveRegistration();
        
        /// <summary>
        /// SetExtensibilityWindowProperties method implementation.
        /// </summary>
        /// <param name="@_intrnalUrl">[In] Void* value.</param>
        /// <param name="@_externalUrl">[In] Void* value.</param>
        /// <param name="@_windowSize">[In] Void* value.</param>
        [DispId(0x60020002)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetExtensibilityWindowProperties([In] [MarshalAs(UnmanagedType.BStr)] string @_intrnalUrl, [In] [MarshalAs(UnmanagedType.BStr)] string @_externalUrl, [In] [ComAliasName("UCCollaborationLib.ConversationWindowExtensionSize")] ConversationWindowExtensionSize @_windowSize);
    }
}
