/*
 * Declares the managed view of a client-level COM interface for signing a user in and out,
 * starting up and shutting down the client, and creating application registrations. The runtime
 * supplies every method body by forwarding each call to the COM object, so the interface holds
 * only signatures and marshalling rules. Four of the five methods take an optional callback and
 * state value and return an AsynchronousOperation instead of a result.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;
using System.Runtime.CompilerServices;

namespace UCCollaborationLib
{
    /// <summary>
    /// ComImport marks the interface as implemented by an existing COM object, and the Guid must
    /// match the interface ID that object answers to, or casts to this type fail. FDual lets calls
    /// bind either through the vtable, which follows declaration order, or through IDispatch by
    /// DispId, so neither the member order nor the ids may change.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("C413A27F-601E-4261-B9E3-0EB966F4E7D1")]
    public interface ILyncClient : IClient
    {
        [DispId(1610809344)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation SignIn([In][Optional][DefaultParameterValue("0")][MarshalAs(UnmanagedType.BStr)] string _userUri, [In][Optional][DefaultParameterValue("0")][MarshalAs(UnmanagedType.BStr)] string _domainAndUsername, [In][Optional][DefaultParameterValue("0")][MarshalAs(UnmanagedType.BStr)] string _password, [In][Optional][MarshalAs(UnmanagedType.IUnknown)] [IUnknownConstant] object _CommunicatorClientCallback, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _state);

        [DispId(1610809345)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation SignOut([In][Optional][MarshalAs(UnmanagedType.IUnknown)] [IUnknownConstant] object _CommunicatorClientCallback, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _state);

        /// <summary>
        /// Unlike the other methods, this one takes no callback or state and returns the
        /// registration object directly. Both the application GUID and the name are required
        /// strings.
        /// </summary>
        [DispId(1610809351)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ApplicationRegistration CreateApplicationRegistration([In][MarshalAs(UnmanagedType.BStr)] string _appGuid, [In][MarshalAs(UnmanagedType.BStr)] string _appName);

        /// <summary>
        /// Only _clientName is required. Omitting _supportedFeatures passes ucAllFeatures, and the
        /// enum is tagged with ComAliasName so type-library tools see its alias.
        /// </summary>
        [DispId(1610809353)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation Initialize([In][MarshalAs(UnmanagedType.BStr)] string _clientName, [In][Optional][DefaultParameterValue("0")][MarshalAs(UnmanagedType.BStr)] string _version, [In][Optional][DefaultParameterValue("0")][MarshalAs(UnmanagedType.BStr)] string _clientShortName, [In][Optional][DefaultParameterValue("0")][MarshalAs(UnmanagedType.BStr)] string _clientNameAbbreviation, [In][Optional][DefaultParameterValue("0")][MarshalAs(UnmanagedType.BStr)] string _clientLongName, [In][Optional][DefaultParameterValue(SupportedFeatures.ucAllFeatures)][ComAliasName("UCCollaborationLib.SupportedFeatures")] SupportedFeatures _supportedFeatures, [In][Optional][MarshalAs(UnmanagedType.IUnknown)] [IUnknownConstant] object _CommunicatorClientCallback, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _state);

        [DispId(1610809354)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation Shutdown([In][Optional][MarshalAs(UnmanagedType.IUnknown)] [IUnknownConstant] object _CommunicatorClientCallback, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _state);
    }
}
