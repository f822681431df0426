/*
 * Declares the favorite-contacts group as a COM dual interface over IGroup. .NET calls reach the
 * native collection through the runtime's COM call stubs. It covers enumeration, contact lookup by
 * URI, adding and removing contacts, and a check for whether an action is allowed. Add and remove
 * return an AsynchronousOperation rather than a finished result.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UCCollaborationLib
{
	[ComImport]
	[Guid("35CE3A44-C636-4D31-BC95-B9370C2251B9")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
	public interface IFavoriteContacts : IGroup
	{
		/// <summary>
		/// DispId -4 is the standard new-enum dispatch id. The custom marshaler turns the returned
		/// native enumerator into an IEnumerator, so foreach works over this group.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		[DispId(1610743810)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool TryGetContact([In][MarshalAs(UnmanagedType.BStr)] string _uri, [MarshalAs(UnmanagedType.Interface)][Out] out Contact _value);

		[DispId(1610809347)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new AsynchronousOperation AddContact([In][MarshalAs(UnmanagedType.Interface)] Contact _contact, [In][Optional][MarshalAs(UnmanagedType.IUnknown)][IUnknownConstant] object _groupCallback, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _state);

		[DispId(1610809348)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new AsynchronousOperation RemoveContact([In][MarshalAs(UnmanagedType.Interface)] Contact pContact, [In][Optional][MarshalAs(UnmanagedType.IUnknown)][IUnknownConstant] object _groupCallback, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _state);

		/// <summary>
		/// _contact defaults to null, so callers may check an action without naming a contact.
		/// </summary>
		[DispId(1610809350)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new bool CanInvoke([In] [ComAliasName("UCCollaborationLib.GroupAction")] GroupAction _action, [In] [MarshalAs(UnmanagedType.Interface)] Contact _contact = null);
	}
}
