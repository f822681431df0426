/*
 * Declares COM interfaces that the runtime binds to the unified-communications client's type
 * library, so managed code calls the client's call-control, permission, registration, automation
 * and collection members directly. Each interface is a ComImport interface with a fixed GUID, and
 * each member carries a DispId. The GUIDs, dispatch ids and member order must therefore stay
 * aligned with the client's own definitions. Long-running actions return an AsynchronousOperation
 * and take an optional callback object plus an optional state value. Several of them are paired
 * with boolean Can... queries that take the same action, property or permission argument. The two
 * collection interfaces hand out their items through a marshaled enumerator, so they work with
 * foreach.
 */
namespace UCCollaborationLib
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Audio/video call control on top of IModality. Its dispatch ids run from 0x60020007 to
    /// 0x60020012, rising by one per member in declaration order, so keep new members out of the
    /// middle of that sequence.
    /// </summary>
    [ComImport, Guid("E4E1D0AF-5B70-45AF-9A0E-F548D8FBD17C"), TypeLibType((short) 4288)]
    public interface IAVModality : IModality
    {
        /// <summary>
        /// The value is marshaled as a VARIANT, so any boxed value can be passed. CanSetProperty
        /// takes the same ModalityProperty and can be checked before calling this.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020007)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation SetProperty([In, ComAliasName("UCCollaborationLib.ModalityProperty")] ModalityProperty _propertyType, [MarshalAs(UnmanagedType.Struct), In] object _propertyValue, [In, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant, Optional] object _modalityCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);
        /// <summary>
        /// When omitted, options fall back to ucConnectOptionsNone. The callback crosses as an
        /// IUnknown pointer and the state as a VARIANT, and both are optional. The returned
        /// AsynchronousOperation stands for the pending connect.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020008)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation Connect([In, DefaultParameterValue(ModalityConnectOptions.ucConnectOptionsNone), Optional, ComAliasName("UCCollaborationLib.ModalityConnectOptions")] ModalityConnectOptions _options, [In, IUnknownConstant, Optional, MarshalAs(UnmanagedType.IUnknown)] object _modalityCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);
        /// <summary>
        /// Follows the same pattern as Connect, with the reason defaulting to
        /// ucDisconnectReasonNone when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020009)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation Disconnect([In, DefaultParameterValue(ModalityDisconnectReason.ucDisconnectReasonNone), Optional, ComAliasName("UCCollaborationLib.ModalityDisconnectReason")] ModalityDisconnectReason _reason, [In, IUnknownConstant, Optional, MarshalAs(UnmanagedType.IUnknown)] object _modalityCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);
        /// <summary>
        /// Unlike Connect and Disconnect, Reject and Accept return nothing and take no callback or
        /// state. Each is a plain COM call whose result comes back only as success or an error.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000a)]
        void Reject([In, ComAliasName("UCCollaborationLib.ModalityDisconnectReason")] ModalityDisconnectReason _reason = ModalityDisconnectReason.ucDisconnectReasonNone);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000b)]
        void Accept();
        /// <summary>
        /// Hold and Retrieve take only the optional callback and state, so a call can be written
        /// with no arguments at all.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation Hold([In, IUnknownConstant, Optional, MarshalAs(UnmanagedType.IUnknown)] object _modalityCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000d)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation Retrieve([In, IUnknownConstant, Optional, MarshalAs(UnmanagedType.IUnknown)] object _modalityCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);
        /// <summary>
        /// The target is marshaled as IDispatch, so any object exposing a dispatch interface can be
        /// passed here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000e)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation Forward([In, MarshalAs(UnmanagedType.IDispatch)] object _contactOrCollaborationEndpoint, [In, IUnknownConstant, Optional, MarshalAs(UnmanagedType.IUnknown)] object _modalityCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);
        /// <summary>
        /// Same target marshaling as Forward, plus TransferOptions, which default to
        /// ucTransferOptionsNone.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000f)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation Transfer([In, MarshalAs(UnmanagedType.IDispatch)] object _contactOrCollaborationEndpoint, [In, DefaultParameterValue(TransferOptions.ucTransferOptionsNone), Optional, ComAliasName("UCCollaborationLib.TransferOptions")] TransferOptions _options, [In, IUnknownConstant, Optional, MarshalAs(UnmanagedType.IUnknown)] object _modalityCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);
        /// <summary>
        /// Takes a Conversation interface as the target instead of the IDispatch object that
        /// Transfer takes. The options default is the same.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020010)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation ConsultativeTransfer([In, MarshalAs(UnmanagedType.Interface)] Conversation _conversation, [In, DefaultParameterValue(TransferOptions.ucTransferOptionsNone), Optional, ComAliasName("UCCollaborationLib.TransferOptions")] TransferOptions _options, [In, Optional, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant] object _modalityCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);
        /// <summary>
        /// Takes a ModalityAction value, and CanSetProperty takes a ModalityProperty value. Both
        /// return a bool and start no operation.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020011)]
        bool CanInvoke([In, ComAliasName("UCCollaborationLib.ModalityAction")] ModalityAction _action);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020012)]
        bool CanSetProperty([In, ComAliasName("UCCollaborationLib.ModalityProperty")] ModalityProperty _modalityProperty);
    }

    /// <summary>
    /// SetPermission and ClearPermission each have a boolean Can... counterpart. The counterpart
    /// takes the same arguments, so it can be checked before making the change.
    /// </summary>
    [ComImport, Guid("65B71572-5338-43C8-9E4C-F1DFC6711AD1"), TypeLibType((short) 4288)]
    public interface IAccessEntry
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)]
        void SetPermission([In, MarshalAs(UnmanagedType.Interface)] AccessPermission _permission);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)]
        void ClearPermission();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020005)]
        bool CanSetPermission([In, MarshalAs(UnmanagedType.Interface)] AccessPermission _permission);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
        bool CanClearPermission();
    }

    /// <summary>
    /// Both members look up an entry by scope and entry id and return it through an out parameter.
    /// TryGetValue also returns a bool, while GetAccessEntry returns nothing.
    /// </summary>
    [ComImport, Guid("DD181E97-EEE0-4D65-BAD1-16866D0C7953"), TypeLibType((short) 4288)]
    public interface IAccessPermission
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)]
        bool TryGetValue([In, ComAliasName("UCCollaborationLib.AccessEntryScope")] AccessEntryScope _scope, [MarshalAs(UnmanagedType.BStr), In] string _entryId, [MarshalAs(UnmanagedType.Interface)] out AccessEntry _accessEntry);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)]
        void GetAccessEntry([In, ComAliasName("UCCollaborationLib.AccessEntryScope")] AccessEntryScope _scope, [MarshalAs(UnmanagedType.BStr), In] string _entryId, [MarshalAs(UnmanagedType.Interface)] out AccessEntry _accessEntry);
    }

    [ComImport, Guid("AA41EE75-F9C5-42F7-8D17-1D92D6BA4D92"), TypeLibType((short) 4288)]
    public interface IApplicationRegistration
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)]
        void AddRegistration();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)]
        void RemoveRegistration();
        /// <summary>
        /// Both URLs cross as BSTRs. The parameter name _intrnalUrl must stay as declared only for
        /// named-argument callers, since COM binds by position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)]
        void SetExtensibilityWindowProperties([MarshalAs(UnmanagedType.BStr), In] string _intrnalUrl, [MarshalAs(UnmanagedType.BStr), In] string _externalUrl, [In, ComAliasName("UCCollaborationLib.ConversationWindowExtensionSize")] ConversationWindowExtensionSize _windowSize);
    }

    [ComImport, Guid("F7EE956B-A713-48D3-AFEF-0A28F37740B3"), TypeLibType((short) 4288)]
    public interface IAsynchronousOperation
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
        void CancelOperation();
    }

    /// <summary>
    /// Redeclares IChannel's Start, Stop and CanInvoke with new and the same dispatch ids,
    /// 0x60020004 to 0x60020006. These come ahead of its own member so the interface's slot order
    /// begins with the inherited ones.
    /// </summary>
    [ComImport, Guid("8E839AF9-9508-475A-AA47-3EE8A946B75E"), TypeLibType((short) 4288)]
    public interface IAudioChannel : IChannel
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new AsynchronousOperation Start([In, IUnknownConstant, Optional, MarshalAs(UnmanagedType.IUnknown)] object _mediaChannelCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020005)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new AsynchronousOperation Stop([In, IUnknownConstant, Optional, MarshalAs(UnmanagedType.IUnknown)] object _mediaChannelCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
        new bool CanInvoke([In, ComAliasName("UCCollaborationLib.ChannelAction")] ChannelAction _action);
        /// <summary>
        /// The tones are passed as a single BSTR. Its dispatch id, 0x60030000, opens a range above
        /// the inherited channel members, and it returns an AsynchronousOperation like the other
        /// long-running calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation SendDtmf([MarshalAs(UnmanagedType.BStr), In] string _tones, [In, IUnknownConstant, Optional, MarshalAs(UnmanagedType.IUnknown)] object _modalityCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);
    }

    /// <summary>
    /// StartConversation and JoinConference return a ConversationWindow directly. Their Ex forms
    /// instead return an AsynchronousOperation and accept the optional callback and state.
    /// </summary>
    [ComImport, Guid("2EDAF003-14A6-4FAF-8A72-99526D048D63"), TypeLibType((short) 4288)]
    public interface IAutomation
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)]
        void LaunchAddContactWizard([MarshalAs(UnmanagedType.BStr), In] string _contactEmail = "0");
        /// <summary>
        /// The participant, context-type and context-data arrays have no MarshalAs, so COM interop
        /// passes them with its default array marshaling, which is SAFEARRAY.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ConversationWindow StartConversation([In, ComAliasName("UCCollaborationLib.AutomationModalities")] AutomationModalities _conversationModes, [In] string[] _participantUris, [In] AutomationModalitySettings[] _contextTypes, [In] object[] _contextDatas);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ConversationWindow JoinConference([MarshalAs(UnmanagedType.BStr), In] string _conferenceUrl);
        /// <summary>
        /// Takes the same arrays as StartConversation, followed by the optional callback and state.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation StartConversationEx([In, ComAliasName("UCCollaborationLib.AutomationModalities")] AutomationModalities _conversationModes, [In] string[] _participantUris, [In] AutomationModalitySettings[] _contextTypes, [In] object[] _contextDatas, [In, IUnknownConstant, Optional, MarshalAs(UnmanagedType.IUnknown)] object _callback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);
        /// <summary>
        /// _parentHWND defaults to 0 when omitted. The callback and state follow it and are
        /// optional as in the other Ex call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation JoinConferenceEx([MarshalAs(UnmanagedType.BStr), In] string _conferenceUrl, [In, DefaultParameterValue(0), Optional, ComAliasName("UCCollaborationLib.LONG_PTR")] int _parentHWND, [In, Optional, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant] object _callback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);
        /// <summary>
        /// Takes an existing Conversation interface and returns a ConversationWindow interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020005)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ConversationWindow GetConversationWindow([In, MarshalAs(UnmanagedType.Interface)] Conversation _conversation);
    }

    /// <summary>
    /// Base channel interface. Its three members use dispatch ids 0x60020004 to 0x60020006, the
    /// same ids IAudioChannel repeats.
    /// </summary>
    [ComImport, Guid("61C747F6-157C-4CAE-A37C-EC4352175860"), TypeLibType((short) 4288)]
    public interface IChannel
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation Start([In, IUnknownConstant, Optional, MarshalAs(UnmanagedType.IUnknown)] object _mediaChannelCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020005)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation Stop([In, IUnknownConstant, Optional, MarshalAs(UnmanagedType.IUnknown)] object _mediaChannelCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
        bool CanInvoke([In, ComAliasName("UCCollaborationLib.ChannelAction")] ChannelAction _action);
    }

    /// <summary>
    /// Exposes nothing but GetEnumerator, so through this interface items can only be reached by
    /// enumeration.
    /// </summary>
    [ComImport, Guid("1FF8AA01-D8AF-4B2B-B254-BEFEFABAF2D6"), TypeLibType((short) 4288)]
    public interface IConferenceInfoCollection : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM id for the new-enumerator member.
        /// EnumeratorToEnumVariantMarshaler turns the returned COM IEnumVARIANT into a .NET
        /// IEnumerator, and new hides IEnumerable.GetEnumerator so this marshaling is the one used
        /// by foreach.
        /// </summary>
        [TypeLibFunc((short) 1), MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Key/value store keyed by ConferenceInfoProperty. Entries can be read and removed either by
    /// key or by integer position.
    /// </summary>
    [ComImport, Guid("2D3D62CA-E9F6-4F94-8EBD-5FABAB29E6A5"), TypeLibType((short) 4288)]
    public interface IConferenceInfoPropertyDictionary
    {
        /// <summary>
        /// Values are boxed into VARIANTs, so entries under different keys may hold values of
        /// different types.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)]
        void Add([In, ComAliasName("UCCollaborationLib.ConferenceInfoProperty")] ConferenceInfoProperty _key, [MarshalAs(UnmanagedType.Struct), In] object _value);
        /// <summary>
        /// The value comes back as a VARIANT through the out parameter. The returned bool reports
        /// whether the lookup succeeded, which spares a separate ContainsKey call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
        bool TryGetValue([In, ComAliasName("UCCollaborationLib.ConferenceInfoProperty")] ConferenceInfoProperty _key, [MarshalAs(UnmanagedType.Struct)] out object _value);
        /// <summary>
        /// GetKeyAt and GetValueAt take a plain int position rather than a key, and RemoveAt takes
        /// the same kind of position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020007)]
        [return: ComAliasName("UCCollaborationLib.ConferenceInfoProperty")]
        ConferenceInfoProperty GetKeyAt([In] int _index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020008)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetValueAt([In] int _index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020009)]
        bool ContainsKey([In, ComAliasName("UCCollaborationLib.ConferenceInfoProperty")] ConferenceInfoProperty _key);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000a)]
        void RemoveAt([In] int _index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000b)]
        void Remove([In, ComAliasName("UCCollaborationLib.ConferenceInfoProperty")] ConferenceInfoProperty _key);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000c)]
        void RemoveAll();
    }

    /// <summary>
    /// Shaped like IConferenceInfoCollection, with only an enumerator.
    /// </summary>
    [ComImport, Guid("A0984F01-5D2C-4302-87A0-69BE7B015143"), TypeLibType((short) 4288)]
    public interface IConferenceRegionalAccessInformationCollection : IEnumerable
    {
        /// <summary>
        /// Same enumerator marshaling as IConferenceInfoCollection, converting the COM enumerator
        /// into a .NET IEnumerator for foreach.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 1), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }
}
