/*
 * Declares the COM interface for one participant in a conversation, covering property changes,
 * muting, and admitting or denying the participant. Each of these actions takes an optional
 * callback and state and returns an AsynchronousOperation. The Can methods answer with a plain
 * bool, so the caller can check before acting.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;
using System.Runtime.CompilerServices;

namespace UCCollaborationLib
{
    [ComImport]
    [Guid("4875C050-BA9C-4A05-891E-E7B0A9463664")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IParticipant
    {
        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation SetProperty([In][ComAliasName("UCCollaborationLib.ParticipantProperty")] ParticipantProperty _propertyType, [In][MarshalAs(UnmanagedType.Struct)] object _propertyValue, [In][Optional][MarshalAs(UnmanagedType.IUnknown)] [IUnknownConstant] object _participantCallback, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _state);

        /// <summary>
        /// The wanted state is passed as a bool, so the same call both mutes and unmutes.
        /// CanBeMuted is the matching check.
        /// </summary>
        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation SetMute([In] bool _mute, [In][Optional][MarshalAs(UnmanagedType.IUnknown)] [IUnknownConstant] object _participantCallback, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _state);

        [DispId(1610743816)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool CanSetProperty([In][ComAliasName("UCCollaborationLib.ParticipantProperty")] ParticipantProperty _participantProperty);

        /// <summary>
        /// Admit and Deny pair with the checks CanAdmit and CanDeny, and both take only the
        /// optional callback and state.
        /// </summary>
        [DispId(1610743817)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation Admit([In][Optional][MarshalAs(UnmanagedType.IUnknown)] [IUnknownConstant] object _participantCallback, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _state);

        [DispId(1610743818)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation Deny([In][Optional][MarshalAs(UnmanagedType.IUnknown)] [IUnknownConstant] object _participantCallback, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _state);

        [DispId(1610743819)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool CanAdmit();

        [DispId(1610743820)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool CanDeny();

        [DispId(1610743821)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool CanBeMuted();

        /// <summary>
        /// CanInvoke takes a ParticipantAction, so one method checks any action named in that enum.
        /// </summary>
        [DispId(1610743822)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FSource)]
        bool CanInvoke([In][ComAliasName("UCCollaborationLib.ParticipantAction")] ParticipantAction _action);
    }
}
