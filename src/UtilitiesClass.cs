/*
 * Wraps the client's COM utilities object. It creates named property lists, registers the client
 * as the default provider, shows a properties dialog, and starts actions such as adding an
 * external contact, finding previous conversations, composing an e-mail and scheduling a meeting.
 * CanInvoke takes a UtilitiesAction value and an optional context, so a caller can test one of
 * these actions before invoking the matching method. The action methods return an
 * AsynchronousOperation with an optional callback and state, while the dialog and default-provider
 * calls return nothing. Every member is an extern forwarded by dispatch identifier.
 */
namespace UCCollaborationLib {
    using System;
    using System.Runtime.InteropServices;
    
    
    [Guid("B5B1FF8F-3F61-4EA5-A339-D94FDFAF15E1")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class UtilitiesClass : IUtilities, Utilities {

        /// <summary>
        /// Returns a new NamedPropertyList interface pointer directly, with no asynchronous step.
        /// </summary>
        [DispId(0x60020000)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern NamedPropertyList CreateNamedPropertyList();
        
        /// <summary>
        /// Takes no arguments and returns void, so nothing reports an outcome beyond a COM error
        /// surfacing as an exception.
        /// </summary>
        [DispId(0x60020002)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetAsDefaultProvider();
        
        /// <summary>
        /// The action context is optional and crosses as a VARIANT, so it can carry whatever object
        /// the chosen action expects.
        /// </summary>
        [DispId(0x60020003)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CanInvoke([In, ComAliasName("UCCollaborationLib.UtilitiesAction")] UtilitiesAction _utilitiesAction, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _actionContext);
        
        /// <summary>
        /// The context is a VARIANT, not a typed contact, and the call returns nothing.
        /// </summary>
        [DispId(0x60020004)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ShowPropertiesDialog([In, MarshalAs(UnmanagedType.Struct)] object _context);
        
        /// <summary>
        /// This is the only action here that takes a typed Contact. Omitting the callback sends a
        /// null IUnknown pointer.
        /// </summary>
        [DispId(0x60020005)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AsynchronousOperation AddToExternalContacts([In, MarshalAs(UnmanagedType.Interface)] Contact _contactContext, [In, Optional, MarshalAs(UnmanagedType.IUnknown), System.Runtime.CompilerServices.IUnknownConstant()] object _utilitiesCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);
        
        /// <summary>
        /// The context is passed as a VARIANT, and completion is reported through the returned
        /// operation.
        /// </summary>
        [DispId(0x60020006)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AsynchronousOperation FindPreviousConversations([In, MarshalAs(UnmanagedType.Struct)] object _context, [In, Optional, MarshalAs(UnmanagedType.IUnknown), System.Runtime.CompilerServices.IUnknownConstant()] object _utilitiesCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);
        
        /// <summary>
        /// Recipients are passed as a VARIANT, so a single value or an array can cross, and the
        /// subject is an optional BSTR.
        /// </summary>
        [DispId(0x60020007)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AsynchronousOperation ComposeEmail([In, MarshalAs(UnmanagedType.Struct)] object _to, [In, Optional, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("0")] string _subject, [In, Optional, MarshalAs(UnmanagedType.IUnknown), System.Runtime.CompilerServices.IUnknownConstant()] object _utilitiesCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);
        
        /// <summary>
        /// Shares its shape with ComposeEmail: the participants go as a VARIANT, followed by an
        /// optional subject, callback and state.
        /// </summary>
        [DispId(0x60020008)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AsynchronousOperation ScheduleMeeting([In, MarshalAs(UnmanagedType.Struct)] object _paticipants, [In, Optional, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("0")] string _subject, [In, Optional, MarshalAs(UnmanagedType.IUnknown), System.Runtime.CompilerServices.IUnknownConstant()] object _utilitiesCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);
    }
}
