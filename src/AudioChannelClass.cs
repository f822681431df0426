namespace UCCollaborationLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System;

    /// <remarks>
    /// The CoClass AudioChannelClass.
    /// </remarks>
    [ComSourceInterfaces("UCCollaborationLib._IChannelEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("D5975289-8D98-481A-92A7-F8536085D621")]
    [ComImport()]
    public class AudioChannelClass : UCCollaborationLib.IAudioChannel, UCCollaborationLib.AudioChannel, UCCollaborationLib._IChannelEvents_Event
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
        
        /// <summary>
        /// SendDtmf method implementation.
        /// </summary>
        /// <param name="@_tones">[In] Void* value.</param>
        /// <param name="@_modalityCallback">[In, Optional] Void* value.</param>
        /// <param name="@_state">[In, Optional] Void* value.</param>
        /// <returns>A UCCollaborationLib.AsynchronousOperation object.</returns>
        [DispId(0x60030000)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern AsynchronousOperation SendDtmf([In] [MarshalAs(UnmanagedType.BStr)] string @_tones, [In] [Optional] [MarshalAs(UnmanagedType.IUnknown)] [IUnknownConstant] object @_modalityCallback, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object @_state);

        public virtual extern event _IChannelEvents_OnStateChangedEventHandler OnStateChanged;
        public virtual extern event _IChannelEvents_OnActionAvailabilityChangedEventHandler OnActionAvailabilityChanged;
    }
}
