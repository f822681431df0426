/*
 * Declares the frequent-contacts group as a COM dual interface over IGroup, with the same members
 * as the favorite-contacts group plus lookup by position through GetValueAt. Calls go through
 * runtime COM stubs, so the dispatch ids and member order must match the native type library.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UCCollaborationLib
{
	[ComImport]
	[Guid("18A9A79A-CBC7-4F8B-8B2B-9B40CA75EC3C")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
	public interface IFrequentContacts : IGroup
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		/// <summary>
		/// Returns whether a contact with the URI was found. The URI is marshalled as a BSTR, and
		/// the contact comes back through the out parameter.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743810)]
		bool TryGetContact([In][MarshalAs(UnmanagedType.BStr)] string _uri, [MarshalAs(UnmanagedType.Interface)][Out] out Contact _value);

		/// <summary>
		/// Starts the add and returns an AsynchronousOperation. The optional callback is passed as
		/// IUnknown and the optional state as a VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809347)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new AsynchronousOperation AddContact([In][MarshalAs(UnmanagedType.Interface)] Contact _contact, [In][Optional][MarshalAs(UnmanagedType.IUnknown)][IUnknownConstant] object _groupCallback, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _state);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809348)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new AsynchronousOperation RemoveContact([In][MarshalAs(UnmanagedType.Interface)] Contact pContact, [In][Optional][MarshalAs(UnmanagedType.IUnknown)][IUnknownConstant] object _groupCallback, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _state);

		[DispId(1610809350)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new bool CanInvoke([In] [ComAliasName("UCCollaborationLib.GroupAction")] GroupAction _action, [In] [MarshalAs(UnmanagedType.Interface)] Contact _contact = null);

		/// <summary>
		/// Looks up a contact by its integer position rather than by URI.
		/// </summary>
		[DispId(1610874880)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Contact GetValueAt([In] int _index);
	}
}
