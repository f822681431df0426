namespace UCCollaborationLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System;

    /// <remarks>
    /// The CoClass ChannelClass.
    /// </remarks>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("556A0D7A-05FB-4A8B-B15A-AD3EACDE3AD2")]
    [ComImport()]
    public class ChannelClass : UCCollaborationLib.IChannel, UCCollaborationLib.Channel
    {
        /// <summary>
        /// Start method implementation.
        /// </summary>
        /// <param name="@_mediaChannelCallback">[In, Optional] Void* value.</param>
        /// <param name="@_state">[In, Optional] Void* value.</param>
        /// <returns>A UCCollaborationLib.AsynchronousOperation object.</returns>
        [DispId(0x60020004)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern AsynchronousOperation Start([In] [Optional] [MarshalAs(UnmanagedType.IUnknown)] [IUnknownConstant] object @_mediaChannelCallback, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object @_state);
        
        /// <summary>
        /// Stop method implementation.
        /// </summary>
        /// <param name="@_mediaChannelCallback">[In, Optional] Void* value.</param>
        /// <param name="@_state">[In, Optional] Void* value.</param>
        /// <returns>A UCCollaborationLib.AsynchronousOperation object.</returns>
        [DispId(0x60020005)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern AsynchronousOperation Stop([In] [Optional] [MarshalAs(UnmanagedType.IUnknown)] [IUnknownConstant] object @_mediaChannelCallback, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object @_state);
        
        /// <summary>
        /// CanInvoke method implementation.
        /// </summary>
        /// <param name="@_action">[In] Void* value.</param>
        /// <returns>A System.Boolean object.</returns>
        [DispId(0x60020006)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool CanInvoke([In] [ComAliasName("UCCollaborationLib.ChannelAction")] ChannelAction @_action);
    }
}
