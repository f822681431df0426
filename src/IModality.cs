/*
 * Declares the COM interface for one communication mode of a conversation. It covers connecting,
 * disconnecting, holding and retrieving the mode, passing it on by forward, blind transfer or
 * consultative transfer, answering it with accept or reject, and changing its properties. Most
 * actions take an optional callback and state and return an AsynchronousOperation, while Accept
 * and Reject return nothing. CanInvoke and CanSetProperty let the caller ask before calling an
 * action or SetProperty.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;
using System.Runtime.CompilerServices;

namespace UCCollaborationLib
{
    [ComImport]
    [Guid("D4B240B9-059B-4D13-8997-31B282B3BD43")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IModality
    {
        /// <summary>
        /// The property value crosses as a VARIANT, so it must be a type automation can carry. The
        /// COM object decides which values fit which ModalityProperty, and CanSetProperty can be
        /// asked first.
        /// </summary>
        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation SetProperty([In][ComAliasName("UCCollaborationLib.ModalityProperty")] ModalityProperty _propertyType, [In][MarshalAs(UnmanagedType.Struct)] object _propertyValue, [In][Optional][MarshalAs(UnmanagedType.IUnknown)] [IUnknownConstant] object _modalityCallback, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _state);

        /// <summary>
        /// Omitting _options passes ucConnectOptionsNone. As with the other asynchronous actions,
        /// the caller gets back an AsynchronousOperation rather than a connection state.
        /// </summary>
        [DispId(1610743816)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation Connect([In][Optional][DefaultParameterValue(ModalityConnectOptions.ucConnectOptionsNone)][ComAliasName("UCCollaborationLib.ModalityConnectOptions")] ModalityConnectOptions _options, [In][Optional][MarshalAs(UnmanagedType.IUnknown)] [IUnknownConstant] object _modalityCallback, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _state);

        /// <summary>
        /// Omitting _reason passes ucDisconnectReasonNone, the same default Reject uses.
        /// </summary>
        [DispId(1610743817)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation Disconnect([In][Optional][DefaultParameterValue(ModalityDisconnectReason.ucDisconnectReasonNone)][ComAliasName("UCCollaborationLib.ModalityDisconnectReason")] ModalityDisconnectReason _reason, [In][Optional][MarshalAs(UnmanagedType.IUnknown)] [IUnknownConstant] object _modalityCallback, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _state);

        /// <summary>
        /// Reject uses a C# optional parameter, so the default is compiled into each caller. It
        /// returns void, so a failing HRESULT surfaces only as an exception thrown from the call.
        /// </summary>
        [DispId(1610743818)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Reject([In][ComAliasName("UCCollaborationLib.ModalityDisconnectReason")] ModalityDisconnectReason _reason = ModalityDisconnectReason.ucDisconnectReasonNone);

        [DispId(1610743819)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Accept();

        [DispId(1610743820)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation Hold([In][Optional][MarshalAs(UnmanagedType.IUnknown)] [IUnknownConstant] object _modalityCallback, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _state);

        [DispId(1610743821)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation Retrieve([In][Optional][MarshalAs(UnmanagedType.IUnknown)] [IUnknownConstant] object _modalityCallback, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _state);

        /// <summary>
        /// The target is declared as object and marshalled as IDispatch, so the compiler does not
        /// check whether a contact or an endpoint is passed.
        /// </summary>
        [DispId(1610743822)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation Forward([In] [MarshalAs(UnmanagedType.IDispatch)] object _contactOrCollaborationEndpoint, [In][Optional][MarshalAs(UnmanagedType.IUnknown)] [IUnknownConstant] object _modalityCallback, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _state);

        [DispId(1610743823)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation Transfer([In] [MarshalAs(UnmanagedType.IDispatch)] object _contactOrCollaborationEndpoint, [In][Optional][DefaultParameterValue(TransferOptions.ucTransferOptionsNone)][ComAliasName("UCCollaborationLib.TransferOptions")] TransferOptions _options, [In][Optional][MarshalAs(UnmanagedType.IUnknown)] [IUnknownConstant] object _modalityCallback, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _state);

        /// <summary>
        /// Unlike Transfer, which takes a contact or endpoint, this takes an existing Conversation,
        /// typed and marshalled as its COM interface. Options default to ucTransferOptionsNone, as
        /// in Transfer.
        /// </summary>
        [DispId(1610743824)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation ConsultativeTransfer([In] [MarshalAs(UnmanagedType.Interface)] Conversation _conversation, [In][Optional][DefaultParameterValue(TransferOptions.ucTransferOptionsNone)][ComAliasName("UCCollaborationLib.TransferOptions")] TransferOptions _options, [In][Optional][MarshalAs(UnmanagedType.IUnknown)] [IUnknownConstant] object _modalityCallback, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _state);

        /// <summary>
        /// Both checks return a plain bool at once, so they can guard the matching action without
        /// waiting on an operation.
        /// </summary>
        [DispId(1610743825)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool CanInvoke([In][ComAliasName("UCCollaborationLib.ModalityAction")] ModalityAction _action);

        [DispId(1610743826)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool CanSetProperty([In][ComAliasName("UCCollaborationLib.ModalityProperty")] ModalityProperty _modalityProperty);
    }
}
