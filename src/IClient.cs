/*
 * Declares the base client interface that ILyncClient extends. The client's own members all sit
 * on ILyncClient, so nothing is declared here.
 */
using System.Runtime.InteropServices;

namespace UCCollaborationLib
{
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	[Guid("C8B54434-9ACC-4CA0-8C5E-F04D19AE9A37")]
	public interface IClient
	{
	}
}
