/*
 * Declares the contact collection that IGroup extends: enumeration, asynchronous add and remove,
 * and the action check. IGroup redeclares these members with the same dispatch ids.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UCCollaborationLib
{
	/// <summary>
	/// Contacts are read only by enumeration, because no count or indexer is declared.
	/// </summary>
	[ComImport]
	[Guid("B4C9ECA2-B99E-4964-9C8B-77CA1DB37879")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
	public interface IContactCollection : IEnumerable
	{
		/// <summary>
		/// Dispatch id -4 is the COM enumerator slot, and the marshaler turns the returned
		/// IEnumVARIANT into an IEnumerator.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new IEnumerator GetEnumerator();

		/// <summary>
		/// Returns at once with an AsynchronousOperation. The callback object and the state value
		/// are optional and may be left out.
		/// </summary>
		[DispId(1610809347)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		AsynchronousOperation AddContact([In][MarshalAs(UnmanagedType.Interface)] Contact _contact, [In][Optional][MarshalAs(UnmanagedType.IUnknown)][IUnknownConstant] object _groupCallback, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _state);

		/// <summary>
		/// Works like AddContact: the contact comes first, the callback and state are optional, and
		/// an operation object is returned.
		/// </summary>
		[DispId(1610809348)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		AsynchronousOperation RemoveContact([In][MarshalAs(UnmanagedType.Interface)] Contact pContact, [In][Optional][MarshalAs(UnmanagedType.IUnknown)][IUnknownConstant] object _groupCallback, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _state);

		/// <summary>
		/// With no contact given, the call asks about the action without naming a contact, as the
		/// null default shows.
		/// </summary>
		[DispId(1610809350)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool CanInvoke([In] [ComAliasName("UCCollaborationLib.GroupAction")] GroupAction _action, [In] [MarshalAs(UnmanagedType.Interface)] Contact _contact = null);
	}
}
