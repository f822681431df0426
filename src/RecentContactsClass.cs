/*
 * Wraps the client's COM recent-contacts object so managed code can enumerate it, look up a
 * contact by URI, read one by index, and add or remove contacts. Every member is an extern with no
 * managed body: the runtime forwards each call to the COM object by the dispatch identifier on it.
 * Add and remove return an AsynchronousOperation instead of blocking, and accept an optional
 * callback and caller state. CanInvoke lets a caller test a group action before attempting it.
 */
namespace UCCollaborationLib {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The GUID is the COM class identifier that ComImport binds to. The source-interface string
    /// lists event interfaces separated and ended by null characters, which is how subscriptions to
    /// the recent-contacts events reach the unmanaged object.
    /// </summary>
    [Guid("E6162417-23BE-437B-B9D2-7BF6CAC5E829")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("UCCollaborationLib._IRecentContactsEvents\0\0")]
    [ComImport()]
    public class RecentContactsClass : IRecentContacts, RecentContacts, _IRecentContactsEvents_Event {
        
        // Needed to wrap IEnumerator as GetEnumerator returns an IEnumVariant and did not work
        // with a foreach statement
        [DispId(-4)]
        [TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// The found contact comes back through the out parameter as a COM interface pointer. The
        /// boolean return is the COM method's own result.
        /// </summary>
        [DispId(0x60020002)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool TryGetContact([In, MarshalAs(UnmanagedType.BStr)] string _uri, [Out, MarshalAs(UnmanagedType.Interface)] out Contact _value);
        
        /// <summary>
        /// When the callback is omitted it goes across as a null IUnknown pointer, and the optional
        /// state is marshaled as a VARIANT.
        /// </summary>
        [DispId(0x60030003)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AsynchronousOperation AddContact([In, MarshalAs(UnmanagedType.Interface)] Contact _contact, [In, Optional, MarshalAs(UnmanagedType.IUnknown), System.Runtime.CompilerServices.IUnknownConstant()] object _groupCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);
        
        [DispId(0x60030004)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AsynchronousOperation RemoveContact([In, MarshalAs(UnmanagedType.Interface)] Contact pContact, [In, Optional, MarshalAs(UnmanagedType.IUnknown), System.Runtime.CompilerServices.IUnknownConstant()] object _groupCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);

        /// <summary>
        /// The contact argument may be left out, in which case it defaults to null.
        /// </summary>
        [DispId(0x60030006)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CanInvoke([In, ComAliasName("UCCollaborationLib.GroupAction")] GroupAction _action, [In, MarshalAs(UnmanagedType.Interface), Optional, DefaultParameterValue(null)] Contact _contact);
        
        /// <summary>
        /// The index is a plain 32-bit integer. The contact is returned directly as an interface
        /// pointer, not through an asynchronous operation.
        /// </summary>
        [DispId(0x60040000)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Contact GetValueAt([In] int _index);

        public virtual extern event _IRecentContactsEvents_OnNameChangedEventHandler OnNameChanged;
        public virtual extern event _IRecentContactsEvents_OnContactAddedEventHandler OnContactAdded;
        public virtual extern event _IRecentContactsEvents_OnContactRemovedEventHandler OnContactRemoved;
    }
}
