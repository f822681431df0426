/*
 * Wraps one video channel of the client through COM. Start and Stop each return an
 * AsynchronousOperation rather than blocking, and CanInvoke reports whether a ChannelAction is
 * currently allowed. Channel events reach managed handlers through the channel event interface
 * named in the source-interface attribute.
 */
namespace UCCollaborationLib {
    using System;
    using System.Runtime.InteropServices;
    
    
    [Guid("90B18225-0BC7-4120-84AF-20056F7E7DA4")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("UCCollaborationLib._IChannelEvents\0\0")]
    [ComImport()]
    public class VideoChannelClass : IVideoChannel, VideoChannel, _IChannelEvents_Event {
        
        /// <summary>
        /// Both arguments are optional: an omitted callback goes as a null IUnknown pointer and the
        /// state as a VARIANT.
        /// </summary>
        [DispId(0x60020004)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AsynchronousOperation Start([In, Optional, MarshalAs(UnmanagedType.IUnknown), System.Runtime.CompilerServices.IUnknownConstant()] object _mediaChannelCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);
        
        /// <summary>
        /// Mirrors Start, including its optional arguments.
        /// </summary>
        [DispId(0x60020005)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AsynchronousOperation Stop([In, Optional, MarshalAs(UnmanagedType.IUnknown), System.Runtime.CompilerServices.IUnknownConstant()] object _mediaChannelCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);
        
        /// <summary>
        /// A synchronous check that can be made before Start or Stop.
        /// </summary>
        [DispId(0x60020006)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CanInvoke([In, ComAliasName("UCCollaborationLib.ChannelAction")] ChannelAction _action);

        public virtual extern event _IChannelEvents_OnStateChangedEventHandler OnStateChanged;
        public virtual extern event _IChannelEvents_OnActionAvailabilityChangedEventHandler OnActionAvailabilityChanged;
    }
}
