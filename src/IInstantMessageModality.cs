/*
 * Declares the instant-message modality as a COM dual interface over IModality. It covers the
 * session lifecycle (connect, accept, reject, hold, retrieve, disconnect), forwarding and
 * transfer, and sending text and typing state. Most operations start work in the native library
 * and return an AsynchronousOperation. These operations take an optional callback passed as
 * IUnknown and an optional state value marshalled as a VARIANT. CanInvoke and CanSetProperty let a
 * caller check an action or property before trying it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace UCCollaborationLib
{
	[ComImport]
	[Guid("62A75516-C79B-42D7-8B49-3BA492C2B385")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
	public interface IInstantMessageModality : IModality
	{
		/// <summary>
		/// The property value is a VARIANT, so this signature does not check its type.
		/// CanSetProperty reports whether the property may be set.
		/// </summary>
		[DispId(1610743815)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		AsynchronousOperation SetProperty([In][ComAliasName("UCCollaborationLib.ModalityProperty")] ModalityProperty _propertyType, [In][MarshalAs(UnmanagedType.Struct)] object _propertyValue, [In][Optional][MarshalAs(UnmanagedType.IUnknown)][IUnknownConstant] object _modalityCallback, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _state);

		/// <summary>
		/// _options defaults to ucConnectOptionsNone through DefaultParameterValue, so C# callers
		/// may omit every argument.
		/// </summary>
		[DispId(1610743816)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new AsynchronousOperation Connect([In][Optional][ComAliasName("UCCollaborationLib.ModalityConnectOptions")][DefaultParameterValue(ModalityConnectOptions.ucConnectOptionsNone)] ModalityConnectOptions _options, [In][Optional][MarshalAs(UnmanagedType.IUnknown)][IUnknownConstant] object _modalityCallback, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _state);

		[DispId(1610743817)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new AsynchronousOperation Disconnect([In][ComAliasName("UCCollaborationLib.ModalityDisconnectReason")][Optional][DefaultParameterValue(ModalityDisconnectReason.ucDisconnectReasonNone)] ModalityDisconnectReason _reason, [In][Optional][MarshalAs(UnmanagedType.IUnknown)][IUnknownConstant] object _modalityCallback, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _state);

		/// <summary>
		/// Unlike the other lifecycle calls, Reject and Accept return nothing, so no
		/// AsynchronousOperation tracks their outcome.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743818)]
		void Reject([In][ComAliasName("UCCollaborationLib.ModalityDisconnectReason")] ModalityDisconnectReason _reason = ModalityDisconnectReason.ucDisconnectReasonNone);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743819)]
		new void Accept();

		/// <summary>
		/// Hold and Retrieve take no arguments of their own, only the optional callback and state.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743820)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new AsynchronousOperation Hold([In][Optional][MarshalAs(UnmanagedType.IUnknown)][IUnknownConstant] object _modalityCallback, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _state);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743821)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new AsynchronousOperation Retrieve([In][Optional][MarshalAs(UnmanagedType.IUnknown)][IUnknownConstant] object _modalityCallback, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _state);

		/// <summary>
		/// The target is marshalled as IDispatch, so any dispatch object compiles here. Whether it
		/// is a contact or an endpoint is left to the native side.
		/// </summary>
		[DispId(1610743822)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new AsynchronousOperation Forward([In][MarshalAs(UnmanagedType.IDispatch)] object _contactOrCollaborationEndpoint, [In][Optional][MarshalAs(UnmanagedType.IUnknown)][IUnknownConstant] object _modalityCallback, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _state);

		[DispId(1610743823)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new AsynchronousOperation Transfer([In][MarshalAs(UnmanagedType.IDispatch)] object _contactOrCollaborationEndpoint, [In][Optional][ComAliasName("UCCollaborationLib.TransferOptions")][DefaultParameterValue(TransferOptions.ucTransferOptionsNone)] TransferOptions _options, [In][Optional][MarshalAs(UnmanagedType.IUnknown)][IUnknownConstant] object _modalityCallback, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _state);

		/// <summary>
		/// Takes an existing Conversation as the target instead of a contact or endpoint.
		/// </summary>
		[DispId(1610743824)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new AsynchronousOperation ConsultativeTransfer([In][MarshalAs(UnmanagedType.Interface)] Conversation _conversation, [In][Optional][ComAliasName("UCCollaborationLib.TransferOptions")][DefaultParameterValue(TransferOptions.ucTransferOptionsNone)] TransferOptions _options, [In][Optional][MarshalAs(UnmanagedType.IUnknown)][IUnknownConstant] object _modalityCallback, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _state);

		/// <summary>
		/// Returns a plain bool, so an action can be checked without waiting on an operation.
		/// </summary>
		[DispId(1610743825)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new bool CanInvoke([In][ComAliasName("UCCollaborationLib.ModalityAction")] ModalityAction _action);

		[DispId(1610743826)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new bool CanSetProperty([In][ComAliasName("UCCollaborationLib.ModalityProperty")] ModalityProperty _modalityProperty);

		/// <summary>
		/// The message text is passed as a BSTR. _additionalFormats defaults to null and the
		/// options to ucConnectOptionsNone, so a plain-text send needs only the string.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809344)]
		[return: MarshalAs(UnmanagedType.Interface)]
		AsynchronousOperation SendMessage([In][MarshalAs(UnmanagedType.BStr)] string _message, [In][Optional][DefaultParameterValue(null)][MarshalAs(UnmanagedType.Interface)] NamedPropertyList _additionalFormats, [In][Optional][ComAliasName("UCCollaborationLib.ModalityConnectOptions")][DefaultParameterValue(ModalityConnectOptions.ucConnectOptionsNone)] ModalityConnectOptions _options, [In][Optional][MarshalAs(UnmanagedType.IUnknown)][IUnknownConstant] object _modalityCallback, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _state);

		/// <summary>
		/// Signals the typing state with a single flag, and also returns an AsynchronousOperation.
		/// </summary>
		[DispId(1610809345)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		AsynchronousOperation SetComposing([In] bool _isComposing, [In][Optional][MarshalAs(UnmanagedType.IUnknown)][IUnknownConstant] object _modalityCallback, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _state);

		/// <summary>
		/// Sets InstantMessageCapabilities synchronously, with no callback or returned operation.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809346)]
		void SetCapabilities([In][ComAliasName("UCCollaborationLib.InstantMessageCapabilities")] InstantMessageCapabilities _capabilities);
	}
}
