/*
 * Wraps a native conversation window that can be positioned, closed, docked into a parent window
 * and undocked. It also hosts extensibility windows, which are addressed by an application id
 * string. Geometry goes in as plain ints, and opening an extensibility window returns an
 * AsynchronousOperation while the other calls return nothing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UCCollaborationLib
{
    /// <summary>
    /// Events arrive through _IConversationWindowEvents, and the _Event interface exposes them for
    /// += subscription.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("UCCollaborationLib._IConversationWindowEvents\0\0")]
    [Guid("440F28E7-13B4-4E6A-8483-65AD69B83070")]
    public class ConversationWindowClass : IConversationWindow, ConversationWindow, _IConversationWindowEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        public virtual extern void Move([In] int _left, [In] int _top);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        public virtual extern void Resize([In] int _width, [In] int _height);

        /// <summary>
        /// Sets position and size in one call: left and top match Move, and width and height match
        /// Resize.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        public virtual extern void MoveAndResize([In] int _left, [In] int _top, [In] int _width, [In] int _height);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        public virtual extern void Close();

        /// <summary>
        /// The parent window handle crosses as an int, which the type library aliases to LONG_PTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743817)]
        public virtual extern void Dock([In, ComAliasName("UCCollaborationLib.LONG_PTR")] int _parentHWND);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743818)]
        public virtual extern void Undock();

        /// <summary>
        /// The callback and the state may be omitted. The same application id string is what
        /// CloseExtensibilityWindow and FlashExtensibilityWindow take.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743823)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AsynchronousOperation OpenExtensibilityWindow([In, MarshalAs(UnmanagedType.BStr)] string _applicationId, [In, Optional, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant] object _callback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743824)]
        public virtual extern void CloseExtensibilityWindow([In, MarshalAs(UnmanagedType.BStr)] string _applicationId);

        /// <summary>
        /// If the flag is omitted, it defaults to true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743825)]
        public virtual extern void FlashExtensibilityWindow([In, MarshalAs(UnmanagedType.BStr)] string _applicationId, [In] bool _flash = true);

        public virtual extern event _IConversationWindowEvents_OnNeedsSizeChangeEventHandler OnNeedsSizeChange;
        public virtual extern event _IConversationWindowEvents_OnNeedsAttentionEventHandler OnNeedsAttention;
    }
}
