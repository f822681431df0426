/*
 * Declares a COM collection of groups that can be enumerated, searched by name, filtered by
 * GroupType and asked for a group's position.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UCCollaborationLib
{
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
	[Guid("0C81EC90-9469-4ED4-ACAD-ADB86E11039C")]
	public interface IGroupCollection : IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		/// <summary>
		/// The group name is marshalled as a BSTR. The bool result says whether a group came back
		/// through the out parameter.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743811)]
		bool TryGetGroup([In][MarshalAs(UnmanagedType.BStr)] string _groupName, [MarshalAs(UnmanagedType.Interface)][Out] out Group _value);

		/// <summary>
		/// Returns another GroupCollection, so a filtered result can itself be searched or filtered
		/// again.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743812)]
		[return: MarshalAs(UnmanagedType.Interface)]
		GroupCollection GetGroupsByType([In][ComAliasName("UCCollaborationLib.GroupType")] GroupType _groupType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743813)]
		int IndexOf([In][MarshalAs(UnmanagedType.Interface)] Group _group);
	}
}
