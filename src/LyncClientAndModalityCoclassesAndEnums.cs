/*
 * Declares the COM interop surface for a desktop collaboration client. It has four coclasses: the
 * client itself, one conversation channel (modality), and two enum-keyed dictionaries, one of
 * channels and one of channel properties. It also has the integer code enums those calls take and
 * return. None of the classes has a managed body. Every extern method marked InternalCall with
 * MethodCodeType.Runtime is routed by the runtime to the native COM object, and the parameter
 * attributes fix how each argument is marshalled. The long-running calls take an optional IUnknown
 * callback and a VARIANT state object and return an AsynchronousOperation interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UCCollaborationLib;

namespace UCCollaborationLib
{
	/// <summary>
	/// Because of ComImport with a Guid, constructing this class creates the native COM object by
	/// that CLSID, and FCanCreate marks it as creatable. ClassInterfaceType.None means no class
	/// interface is generated, so calls go through the listed interfaces. ComSourceInterfaces maps
	/// the event interface's connection point onto .NET events, so handlers attached to the
	/// _ILyncClientEvents_Event members receive the native events.
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("A9F3C4A7-6DE0-48E4-8184-BA7D6D985908")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComSourceInterfaces("UCCollaborationLib._ILyncClientEvents\0\0")]
	public class LyncClientClass : ILyncClient, LyncClient, _ILyncClientEvents_Event
	{
		/// <summary>
		/// Each omitted string argument is marshalled as the literal text "0", not as null or an
		/// empty BSTR, because of DefaultParameterValue("0"). With IUnknownConstant, an omitted
		/// callback is passed as a missing IUnknown. UnmanagedType.Struct sends _state as a
		/// VARIANT, so any boxed value or COM object can ride along unchanged by the managed side.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0x60010000)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual AsynchronousOperation SignIn([MarshalAs(UnmanagedType.BStr), In, Optional, DefaultParameterValue("0")] string _userUri, [MarshalAs(UnmanagedType.BStr), Optional, In, DefaultParameterValue("0")] string _domainAndUsername, [MarshalAs(UnmanagedType.BStr), In, Optional, DefaultParameterValue("0")] string _password, [Optional, In, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant] object _CommunicatorClientCallback, [Optional, MarshalAs(UnmanagedType.Struct), In] object _state);
		/// <summary>
		/// Takes only the optional callback and VARIANT state. Omitting both is a complete call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x60010001)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual AsynchronousOperation SignOut([MarshalAs(UnmanagedType.IUnknown), IUnknownConstant, In, Optional] object _CommunicatorClientCallback, [MarshalAs(UnmanagedType.Struct), Optional, In] object _state);
		/// <summary>
		/// Neither string has Optional or a default, so a caller must supply both. Each is sent as
		/// a BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(0x60010007)]
		public extern virtual ApplicationRegistration CreateApplicationRegistration([MarshalAs(UnmanagedType.BStr), In] string _appGuid, [In, MarshalAs(UnmanagedType.BStr)] string _appName);
		/// <summary>
		/// Only _clientName is required. The four other strings fall back to "0" when omitted, and
		/// _supportedFeatures falls back to SupportedFeatures.ucAllFeatures. For example,
		/// Initialize("App") sends "App", then "0" four times, then ucAllFeatures, a missing
		/// callback and an empty state.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x60010009)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual AsynchronousOperation Initialize([MarshalAs(UnmanagedType.BStr), In] string _clientName, [MarshalAs(UnmanagedType.BStr), In, Optional, DefaultParameterValue("0")] string _version, [Optional, DefaultParameterValue("0"), In, MarshalAs(UnmanagedType.BStr)] string _clientShortName, [Optional, In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("0")] string _clientNameAbbreviation, [Optional, In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("0")] string _clientLongName, [Optional, DefaultParameterValue(SupportedFeatures.ucAllFeatures), In, ComAliasName("UCCollaborationLib.SupportedFeatures")] SupportedFeatures _supportedFeatures, [MarshalAs(UnmanagedType.IUnknown), IUnknownConstant, Optional, In] object _CommunicatorClientCallback, [Optional, In, MarshalAs(UnmanagedType.Struct)] object _state);
		/// <summary>
		/// Has the same argument shape as SignOut: an optional IUnknown callback and VARIANT state,
		/// with an AsynchronousOperation returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x6001000A)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual AsynchronousOperation Shutdown([MarshalAs(UnmanagedType.IUnknown), IUnknownConstant, Optional, In] object _CommunicatorClientCallback, [MarshalAs(UnmanagedType.Struct), Optional, In] object _state);

		public virtual extern event _ILyncClientEvents_OnStateChangedEventHandler OnStateChanged;
		public virtual extern event _ILyncClientEvents_OnNotificationReceivedEventHandler OnNotificationReceived;
		public virtual extern event _ILyncClientEvents_OnCredentialRequestedEventHandler OnCredentialRequested;
		public virtual extern event _ILyncClientEvents_OnSignInDelayedEventHandler OnSignInDelayed;
		public virtual extern event _ILyncClientEvents_OnCapabilitiesChangedEventHandler OnCapabilitiesChanged;
		public virtual extern event _ILyncClientEvents_OnDelegatorClientAddedEventHandler OnDelegatorClientAdded;
		public virtual extern event _ILyncClientEvents_OnDelegatorClientRemovedEventHandler OnDelegatorClientRemoved;
	}

	/// <summary>
	/// Values cross the COM boundary as plain integers, so each number must match the native
	/// library's numbering. Renumbering a member changes what is sent.
	/// </summary>
	public enum LyncClientConfigurationMode
	{
		ucConfigurationModeAuto = 0,
		ucConfigurationModeManual = 1
	}

	/// <summary>
	/// Numbered 0 through 5 with no gaps. Any other integer received from the native side still
	/// converts to this enum without error, but it has no name.
	/// </summary>
	public enum LyncClientNotification
	{
		ucClientNotificationMapiStatus = 0,
		ucClientNotificationAutodiscovery = 1,
		ucClientNotificationCalendarQueryStatus = 2,
		ucClientNotificationOutlookContactProviderStatus = 3,
		ucClientNotificationWabContactProviderStatus = 4,
		ucClientNotificationFolderManagerStatus = 5
	}

	/// <summary>
	/// Zero is the success code, and 1 through 24 are the named failure and pending states. Code
	/// that tests for success should compare against ucMapiStatusOk rather than treat any nonzero
	/// value as one specific failure.
	/// </summary>
	public enum MapiStatus
	{
		ucMapiStatusOk = 0,
		ucMapiStatusInstallationMisconfigured = 1,
		ucMapiStatusProfileMisconfigured = 2,
		ucMapiStatusEmailAddressesDoNotMatch = 3,
		ucMapiStatusAuthenticationFailedOrServerDown = 4,
		ucMapiStatusOutlookContactProviderAuthenticationFailedOrServerDown = 5,
		ucMapiStatusOutlookContactProviderUnknownError = 6,
		ucMapiStatusAutodiscoveryPending = 7,
		ucMapiStatusAutodiscoveryFailedTemporarily = 8,
		ucMapiStatusAutodiscoveryFailedPermanently = 9,
		ucMapiStatusWebServiceAuthenticationFailedOrServerDown = 10,
		ucMapiStatusCalendarUnknownError = 11,
		ucMapiStatusCredentialDialogCancel = 12,
		ucMapiStatusOffline = 13,
		ucMapiStatusNotReady = 14,
		ucMapiStatusMisconfiguration = 15,
		ucMapiStatusWabContactProviderUnknownError = 16,
		ucMapiStatusSpoolerMalfunctioning = 17,
		ucMapiStatusSpoolerDiscardedOldFiles = 18,
		ucMapiStatusOtherFailure = 19,
		ucMapiStatusMapiFolderCriticalError = 20,
		ucMapiStatusEwsFolderCriticalError = 21,
		ucMapiStatusEwsFolderConnectionError = 22,
		ucMapiStatusEwsFolderSecurityError = 23,
		ucMapiStatusFolderManagerUnknownError = 24
	}


	/// <summary>
	/// NotSet (0) and Unknown (1) are different values. A default-initialized field of this type
	/// reads as NotSet, not Unknown.
	/// </summary>
	public enum MediaQuality
	{
		ucMediaQualityNotSet = 0,
		ucMediaQualityUnknown = 1,
		ucMediaQualityGood = 2,
		ucMediaQualityFair = 3,
		ucMediaQualityBad = 4
	}

	/// <summary>
	/// This enum has no Flags attribute, so Send | Receive yields 3, which has no named member.
	/// </summary>
	public enum MediaStreamDirection
	{
		MediaStreamDirection_None = 0,
		MediaStreamDirection_Send = 1,
		MediaStreamDirection_Receive = 2
	}

	/// <summary>
	/// These are the action codes passed to ModalityClass.CanInvoke. Their order follows the
	/// numbers, with LocalTransfer appended as 13 after Reject.
	/// </summary>
	public enum ModalityAction
	{
		ucModalityActionConnect = 0,
		ucModalityActionDisconnect = 1,
		ucModalityActionSetProperty = 2,
		ucModalityActionHold = 3,
		ucModalityActionRetrieve = 4,
		ucModalityActionForward = 5,
		ucModalityActionRemoteTransfer = 6,
		ucModalityActionConsultAndTransfer = 7,
		ucModalityActionSendInstantMessage = 8,
		ucModalityActionSetIsTyping = 9,
		ucModalityActionSetAudioEndpoint = 10,
		ucModalityActionAccept = 11,
		ucModalityActionReject = 12,
		ucModalityActionLocalTransfer = 13
	}

	/// <summary>
	/// Both values sit far above the other enums' ranges and must be kept exactly as written, since
	/// only the number crosses into native code.
	/// </summary>
	public enum ModalityActionProperty
	{
		ucModalityTransferContextFailures = 0x600D0000,
		ucModalityConnectContextFailures = 0x600D0001
	}

	/// <summary>
	/// Represents one channel of a conversation. Most operations take an optional IUnknown callback
	/// and VARIANT state and return AsynchronousOperation, while Accept and Reject return nothing.
	/// CanInvoke and CanSetProperty let a caller check with the native object before attempting an
	/// action or property change.
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("61419951-5D5A-4DA3-BE6A-076F9645229E")]
	public class ModalityClass : IModality, Modality
	{
		/// <summary>
		/// The property key is the numeric ModalityProperty value, and the new value is sent as a
		/// VARIANT. Both parameters are required; only the callback and state may be omitted.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(0x60020007)]
		public extern virtual AsynchronousOperation SetProperty([ComAliasName("UCCollaborationLib.ModalityProperty"), In] ModalityProperty _propertyType, [MarshalAs(UnmanagedType.Struct), In] object _propertyValue, [MarshalAs(UnmanagedType.IUnknown), IUnknownConstant, In, Optional] object _modalityCallback, [MarshalAs(UnmanagedType.Struct), In, Optional] object _state);
		/// <summary>
		/// When _options is omitted, ucConnectOptionsNone (0) is sent.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x60020008)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual AsynchronousOperation Connect([ComAliasName("UCCollaborationLib.ModalityConnectOptions"), DefaultParameterValue(ModalityConnectOptions.ucConnectOptionsNone), Optional, In] ModalityConnectOptions _options, [Optional, In, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant] object _modalityCallback, [MarshalAs(UnmanagedType.Struct), Optional, In] object _state);
		/// <summary>
		/// When _reason is omitted, ucDisconnectReasonNone (0) is sent.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x60020009)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual AsynchronousOperation Disconnect([Optional, ComAliasName("UCCollaborationLib.ModalityDisconnectReason"), DefaultParameterValue(ModalityDisconnectReason.ucDisconnectReasonNone), In] ModalityDisconnectReason _reason, [MarshalAs(UnmanagedType.IUnknown), IUnknownConstant, Optional, In] object _modalityCallback, [Optional, In, MarshalAs(UnmanagedType.Struct)] object _state);
		/// <summary>
		/// Uses a C# default parameter value instead of DefaultParameterValue, which gives C#
		/// callers the same result: Reject() sends ucDisconnectReasonNone. This call returns
		/// nothing and takes no callback.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x6002000A)]
		public extern virtual void Reject([ComAliasName("UCCollaborationLib.ModalityDisconnectReason"), In] ModalityDisconnectReason _reason = ModalityDisconnectReason.ucDisconnectReasonNone);
		/// <summary>
		/// Takes no arguments and returns nothing, so unlike Connect it gives back no
		/// AsynchronousOperation to track.
		/// </summary>
		[DispId(0x6002000B)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual void Accept();
		/// <summary>
		/// Takes only the optional callback and state, so Hold() with no arguments is valid.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x6002000C)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual AsynchronousOperation Hold([MarshalAs(UnmanagedType.IUnknown), IUnknownConstant, In, Optional] object _modalityCallback, [Optional, In, MarshalAs(UnmanagedType.Struct)] object _state);
		/// <summary>
		/// Has the same shape as Hold: an optional callback and state, with an
		/// AsynchronousOperation returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x6002000D)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual AsynchronousOperation Retrieve([MarshalAs(UnmanagedType.IUnknown), IUnknownConstant, Optional, In] object _modalityCallback, [MarshalAs(UnmanagedType.Struct), Optional, In] object _state);
		/// <summary>
		/// The target is marshalled as IDispatch, so any object passed here must expose IDispatch
		/// to the native side. It is required, unlike the callback and state.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(0x6002000E)]
		public extern virtual AsynchronousOperation Forward([In, MarshalAs(UnmanagedType.IDispatch)] object _contactOrCollaborationEndpoint, [Optional, In, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant] object _modalityCallback, [MarshalAs(UnmanagedType.Struct), In, Optional] object _state);
		/// <summary>
		/// The target is marshalled as IDispatch, the same as in Forward. When _options is omitted,
		/// ucTransferOptionsNone is sent.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x6002000F)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual AsynchronousOperation Transfer([In, MarshalAs(UnmanagedType.IDispatch)] object _contactOrCollaborationEndpoint, [ComAliasName("UCCollaborationLib.TransferOptions"), DefaultParameterValue(TransferOptions.ucTransferOptionsNone), Optional, In] TransferOptions _options, [MarshalAs(UnmanagedType.IUnknown), IUnknownConstant, Optional, In] object _modalityCallback, [MarshalAs(UnmanagedType.Struct), In, Optional] object _state);
		/// <summary>
		/// Unlike Transfer, the target is a typed Conversation interface rather than an IDispatch
		/// object. The options default to ucTransferOptionsNone.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(0x60020010)]
		public extern virtual AsynchronousOperation ConsultativeTransfer([MarshalAs(UnmanagedType.Interface), In] Conversation _conversation, [DefaultParameterValue(TransferOptions.ucTransferOptionsNone), In, Optional, ComAliasName("UCCollaborationLib.TransferOptions")] TransferOptions _options, [MarshalAs(UnmanagedType.IUnknown), IUnknownConstant, In, Optional] object _modalityCallback, [MarshalAs(UnmanagedType.Struct), Optional, In] object _state);
		/// <summary>
		/// Takes one ModalityAction code and returns the native object's yes or no answer for that
		/// action.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x60020011)]
		public extern virtual bool CanInvoke([ComAliasName("UCCollaborationLib.ModalityAction"), In] ModalityAction _action);
		/// <summary>
		/// Takes a ModalityProperty key. It pairs with SetProperty, which uses the same key type.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x60020012)]
		public extern virtual bool CanSetProperty([In, ComAliasName("UCCollaborationLib.ModalityProperty")] ModalityProperty _modalityProperty);
	}

	/// <summary>
	/// When Connect is called without options, 0 (None) is used.
	/// </summary>
	public enum ModalityConnectOptions
	{
		ucConnectOptionsNone = 0,
		ucConnectOptionsIncludeActiveContext = 1,
		ucConnectOptionsIncludeAllContexts = 2
	}

	/// <summary>
	/// Maps ModalityTypes keys to channel objects. Entries can be read by key through TryGetValue
	/// and ContainsKey, or by position: GetKeyAt(i) and GetValueAt(i) with the same index give a
	/// matching key and channel.
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("D56D0F3E-24E3-421A-8AE8-5BFB8D97FE90")]
	public class ModalityDictionaryClass : IModalityDictionary, ModalityDictionary
	{
		/// <summary>
		/// The bool result and the out channel come back together, so the out value should be used
		/// only according to the returned bool.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(0x60020004)]
		public extern virtual bool TryGetValue([ComAliasName("UCCollaborationLib.ModalityTypes"), In] ModalityTypes _modalityType, [MarshalAs(UnmanagedType.Interface)] out Modality _itemValue);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: ComAliasName("UCCollaborationLib.ModalityTypes")]
		[DispId(0x60020005)]
		public extern virtual ModalityTypes GetKeyAt([In] int _index);
		[DispId(0x60020006)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual Modality GetValueAt([In] int _index);
		[DispId(0x60020007)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual bool ContainsKey([ComAliasName("UCCollaborationLib.ModalityTypes"), In] ModalityTypes _modalityType);
	}

	/// <summary>
	/// Zero (None) is the value that both Disconnect and Reject send when no reason is given.
	/// </summary>
	public enum ModalityDisconnectReason
	{
		ucDisconnectReasonNone = 0,
		ucDisconnectReasonTimeout = 1,
		ucDisconnectReasonBusy = 2,
		ucDisconnectReasonNotAcceptableHere = 3,
		ucDisconnectReasonDecline = 4,
		ucDisconnectReasonDeclineEverywhere = 5,
		ucDisconnectReasonReplyOther = 6
	}

	/// <summary>
	/// The numbers are not sequential and must stay exactly as written. The number itself is the
	/// key passed to SetProperty, CanSetProperty and the property dictionary, so renumbering a
	/// member changes which property native code sees. Every value fits in a signed 32-bit int,
	/// which this enum's default underlying type requires.
	/// </summary>
	public enum ModalityProperty
	{
		ucInstantMessageModalitySharedCapabilities = 0x200B0000,
		ucInstantMessageModalityInviteMessage = 0xB0001,
		ucInstantMessageModalityNoAutoAccept = 0x100B0002,
		ucInstantMessageModalityInviteForked = 0x100B0003,
		ucAVModalityAudioRenderVolume = 0x200B0004,
		ucAVModalityAudioRenderMute = 0x100B0005,
		ucAVModalityAudioRenderIntensity = 0x200B0006,
		ucAVModalityAudioRenderIntensityMin = 0x200B0007,
		ucAVModalityAudioRenderIntensityMax = 0x200B0008,
		ucAVModalityAudioCaptureVolume = 0x200B0009,
		ucAVModalityAudioCaptureMute = 0x100B000A,
		ucAVModalityAudioCaptureIntensity = 0x200B000B,
		ucAVModalityAudioCaptureIntensityMin = 0x200B000C,
		ucAVModalityAudioCaptureIntensityMax = 0x200B000D,
		ucAVModalityAudioCanCallComputer = 0x100B000E,
		ucAVModalityAudioCanCallTelephone = 0x100B000F,
		ucAVModalityAudioRenderDevice = 0xB0010,
		ucAVModalityAudioCaptureDevice = 0xB0011,
		ucAVModalityAudioSpeakerMode = 0x300B0012,
		ucAVModalityAudioHistoryInfo = 0x400B0013,
		ucAVModalityAudioOriginalTargetUri = 0xB0014,
		ucAVModalityAudioReferredByUri = 0xB0015,
		ucAVModalityAudioSupportsAdvancedTransfer = 0x100B0016,
		ucAVModalityAudioQuality = 0x300B0017,
		ucAVModalityAudioOnHoldSource = 0xB0018,
		ucAVModalityAudioOnHoldRepeated = 0x100B0019,
		ucAVModalityAudioRemoteHoldFeature = 0x300B001A,
		ucAVModalityIsAutoAccepted = 0x100B001B,
		ucAVModalityAudioSupportsSafeTransfer = 0x100B001C,
		ucAVModalityAudioNetworkQuality = 0x300B001D,
		ucAVModalityAudioBandwidthQuality = 0x300B001E,
		ucAVModalityAudioDeviceQuality = 0x300B001F,
		ucAVModalityVoicemailItemId = 0xB0020,
		ucAVModalityVideoNetworkQuality = 0x300B0021,
		ucAVModalityVideoBandwidthQuality = 0x300B0022,
		ucAVModalityVideoDeviceQuality = 0x300B0023,
		ucAVModalityAudioIsEmergencyCall = 0x300B0024,
		ucAVModalityUsbOffHookLedStatus = 0x100B0025,
		ucAVModalityUsbDisplayName = 0xB0026,
		ucAVModalityAudioLocationSent = 0x400B8000,
		ucAVModalityAudioPrivateCall = 0x100B8001,
		ucAVModalityAudioIsPersistentSession = 0x100B8002,
		ucAVModalityAudioCannotDisconnectSession = 0x100B8003,
		ucAVModalityAudioIsAudioMCUModeAllowed = 0x100B8004,
		ucAVModalityAudioMCUSession = 0x100B8005,
		ucAVModalityAudioRemoteSupportsReferExtensions = 0x100B8006,
		ucAVModalityAudioRemoteSupportsSafeTransfer = 0x100B8007,
		ucAVModalityAudioStartTime = 0x200B8008,
		ucAVModalityAudioSupportsReplaces = 0x100B8009,
		ucAVModalityExtendedAudioQuality = 0x400B800A,
		ucAVModalityVideoCapturePaused = 0x100B800B,
		ucAVModalityVideoRenderPaused = 0x100B800C,
		ucAVModalityVideoIsAVMCUModeAllowed = 0x100B800D,
		ucAVModalityVideoStartTime = 0x200B800E,
		ucAVModalityExtendedVideoQuality = 0x400B800F,
		ucAVModalityDTMFDigits = 0xB8010,
		ucAVModalityUsbConvId = 0xB8011,
		ucContentModalityPresentedContentIdAtDisconnect = 0x200B8012
	}

	/// <summary>
	/// Maps ModalityProperty keys to values that come back as VARIANTs boxed into object. Callers
	/// must check or cast each value's runtime type themselves, because no typing is imposed here.
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("F251612D-4456-4ACC-BF24-B0D79F004F0B")]
	public class ModalityPropertyDictionaryClass : IModalityPropertyDictionary, ModalityPropertyDictionary
	{
		/// <summary>
		/// The out value is marshalled from a VARIANT. Read it only according to the returned bool,
		/// and cast it to whatever type the native side stored.
		/// </summary>
		[DispId(0x60020004)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual bool TryGetValue([In, ComAliasName("UCCollaborationLib.ModalityProperty")] ModalityProperty _propertyType, [MarshalAs(UnmanagedType.Struct)] out object _itemValue);
		[DispId(0x60020005)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: ComAliasName("UCCollaborationLib.ModalityProperty")]
		public extern virtual ModalityProperty GetKeyAt([In] int _index);
		/// <summary>
		/// Pairs with GetKeyAt at the same index. The returned object is an unboxed VARIANT with no
		/// declared element type.
		/// </summary>
		[DispId(0x60020006)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public extern virtual object GetValueAt([In] int _index);
		[DispId(0x60020007)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual bool ContainsKey([In, ComAliasName("UCCollaborationLib.ModalityProperty")] ModalityProperty _propertyType);
	}

	/// <summary>
	/// Zero is ucModalityDisconnected, so a default-initialized ModalityState reads as
	/// disconnected. The values run 0 through 10 with no gaps.
	/// </summary>
	public enum ModalityState
	{
		ucModalityDisconnected = 0,
		ucModalityConnecting = 1,
		ucModalityNotified = 2,
		ucModalityJoining = 3,
		ucModalityConnectingToCaller = 4,
		ucModalityConnected = 5,
		ucModalitySuspended = 6,
		ucModalityOnHold = 7,
		ucModalityForwarding = 8,
		ucModalityTransferring = 9,
		ucModalityDisconnecting = 10
	}
}
