/*
 * Declares the base contact-group COM interface, itself extending IContactCollection, from which
 * the favorite and frequent groups derive. It exposes enumeration, URI lookup, asynchronous add
 * and remove, and an action check. The derived interfaces redeclare these members with the same
 * dispatch ids, so late-bound calls resolve to the same native methods.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UCCollaborationLib
{
	[ComImport]
	[Guid("F97973D7-9436-4A3E-A802-F6EA172A0425")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
	public interface IGroup : IContactCollection
	{
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743810)]
		bool TryGetContact([In][MarshalAs(UnmanagedType.BStr)] string _uri, [MarshalAs(UnmanagedType.Interface)][Out] out Contact _value);

		/// <summary>
		/// The callback and state are optional. [IUnknownConstant] gives an omitted callback an
		/// IUnknown default, and the state is marshalled as a VARIANT.
		/// </summary>
		[DispId(1610809347)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new AsynchronousOperation AddContact([In][MarshalAs(UnmanagedType.Interface)] Contact _contact, [In][Optional][MarshalAs(UnmanagedType.IUnknown)][IUnknownConstant] object _groupCallback, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _state);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809348)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new AsynchronousOperation RemoveContact([In][MarshalAs(UnmanagedType.Interface)] Contact pContact, [In][Optional][MarshalAs(UnmanagedType.IUnknown)][IUnknownConstant] object _groupCallback, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _state);

		/// <summary>
		/// Returns whether the given GroupAction may be invoked, optionally for a single contact.
		/// </summary>
		[DispId(1610809350)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new bool CanInvoke([In] [ComAliasName("UCCollaborationLib.GroupAction")] GroupAction _action, [In] [MarshalAs(UnmanagedType.Interface)] Contact _contact = null);
	}
}
