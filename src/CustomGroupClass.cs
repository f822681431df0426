/*
 * Wraps a native custom contact group that can be enumerated and searched by URI. Adding, removing
 * and renaming each start native work and return an AsynchronousOperation rather than a result.
 * CanInvoke checks beforehand whether a group action may run, with or without a contact.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UCCollaborationLib
{
    [ComImport, ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("UCCollaborationLib._ICustomGroupEvents\0\0")]
    [Guid("A2E0476A-945F-4C93-98FA-87AED29E9467")]
    public class CustomGroupClass : ICustomGroup, CustomGroup, _ICustomGroupEvents_Event
    {
        /// <summary>
        /// DispId -4 together with the enumerator marshaler makes the group usable in foreach.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// Looks a contact up by URI; rely on the out Contact only when the bool result is true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        public virtual extern bool TryGetContact([In, MarshalAs(UnmanagedType.BStr)] string _uri, [MarshalAs(UnmanagedType.Interface)] out Contact _value);

        /// <summary>
        /// The callback crosses as IUnknown and the state as a VARIANT, and both may be omitted, as
        /// in RemoveContact and Rename.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809347)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AsynchronousOperation AddContact([In, MarshalAs(UnmanagedType.Interface)] Contact _contact, [In, Optional, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant] object _groupCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809348)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AsynchronousOperation RemoveContact([In, MarshalAs(UnmanagedType.Interface)] Contact pContact, [In, Optional, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant] object _groupCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);

        /// <summary>
        /// The contact argument defaults to null, so a caller can pass just the action.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809350)]
        public virtual extern bool CanInvoke([In, ComAliasName("UCCollaborationLib.GroupAction")] GroupAction _action, [In, MarshalAs(UnmanagedType.Interface)] Contact _contact = null);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874880)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AsynchronousOperation Rename([In, MarshalAs(UnmanagedType.BStr)] string _newName, [In, Optional, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant] object _groupCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);

        public virtual extern event _ICustomGroupEvents_OnNameChangedEventHandler OnNameChanged;
        public virtual extern event _ICustomGroupEvents_OnContactAddedEventHandler OnContactAdded;
        public virtual extern event _ICustomGroupEvents_OnContactRemovedEventHandler OnContactRemoved;
    }
}
