/*
 * Declares the COM interface that drives one conversation: participants, properties, context data,
 * merging, admitting, denying, muting, parking and ending. AddParticipant, RemoveParticipant,
 * GetApplicationData, End and the two Can checks return without an operation object. The remaining
 * members return an AsynchronousOperation and take the same optional pair of callback (IUnknown)
 * and state (VARIANT). CanInvoke and CanSetProperty let a caller test an action or property before
 * making the matching call.
 */
namespace UCCollaborationLib
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using UCCollaborationLib;

    /// <summary>
    /// The GUID, TypeLibType 4288 (FDispatchable, FNonExtensible, FDual) and the declaration order
    /// must match the COM type library, because the runtime maps each member to a vtable slot by
    /// its position.
    /// </summary>
    [Guid("533891F1-A460-43E6-8BDA-6D0D2C13ADDE")]
    [TypeLibType(4288)]
    [ComImport]
    public interface IConversation
    {
        /// <summary>
        /// The argument is marshaled as IDispatch, so any dispatchable object can be passed, and
        /// TypeLibFunc 2 is the FSource flag. The Participant comes back at once rather than
        /// through an operation.
        /// </summary>
        [TypeLibFunc(2)]
        [DispId(0x60020004)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        Participant AddParticipant([MarshalAs(UnmanagedType.IDispatch), In] object _contactOrCollaborationEndpoint);

        [DispId(0x60020005)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoveParticipant([MarshalAs(UnmanagedType.Interface), In] Participant _participant);

        /// <summary>
        /// The value travels as a VARIANT whose type is whatever the caller boxes. CanSetProperty
        /// reports beforehand whether the chosen property may be set.
        /// </summary>
        [DispId(0x60020009)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        AsynchronousOperation SetProperty([ComAliasName("UCCollaborationLib.ConversationProperty"), In] ConversationProperty _propertyType, [MarshalAs(UnmanagedType.Struct), In] object _propertyValue, [MarshalAs(UnmanagedType.IUnknown), In, Optional, IUnknownConstant] object _conversationCallback, [MarshalAs(UnmanagedType.Struct), In, Optional] object _state);

        /// <summary>
        /// Takes two separate arrays, one of ContextType values and one of objects, each marshaled
        /// as a SAFEARRAY.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x6002000a)]
        AsynchronousOperation SendInitialContext([In] ContextType[] _contextTypes, [In] object[] _contextDatas, [MarshalAs(UnmanagedType.IUnknown), In, Optional, IUnknownConstant] object _conversationCallback, [MarshalAs(UnmanagedType.Struct), In, Optional] object _state);

        /// <summary>
        /// The application ID, data type and data are all BSTRs, so any structured payload must be
        /// serialized to a string first.
        /// </summary>
        [DispId(0x6002000b)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation SendContextData([MarshalAs(UnmanagedType.BStr), In] string _applicationId, [MarshalAs(UnmanagedType.BStr), In] string _dataType, [MarshalAs(UnmanagedType.BStr), In] string _data, [MarshalAs(UnmanagedType.IUnknown), In, Optional, IUnknownConstant] object _conversationCallback, [MarshalAs(UnmanagedType.Struct), In, Optional] object _state);

        /// <summary>
        /// The application GUID is passed as a BSTR string, not as a System.Guid, and the data
        /// comes back synchronously as a BSTR.
        /// </summary>
        [DispId(0x6002000c)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetApplicationData([MarshalAs(UnmanagedType.BStr), In] string _appGuid);

        /// <summary>
        /// The other conversation is passed as its interface pointer together with a ModalityTypes
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x6002000e)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation Merge([MarshalAs(UnmanagedType.Interface), In] Conversation _conversation, [ComAliasName("UCCollaborationLib.ModalityTypes"), In] ModalityTypes _modalityTypes, [MarshalAs(UnmanagedType.IUnknown), In, Optional, IUnknownConstant] object _conversationCallback, [MarshalAs(UnmanagedType.Struct), In, Optional] object _state);

        /// <summary>
        /// Admit, Deny, Mute and Unmute each take a Participant array marshaled as a SAFEARRAY, so
        /// one call acts on several participants.
        /// </summary>
        [DispId(0x6002000f)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation AdmitParticipants([In] Participant[] _participants, [MarshalAs(UnmanagedType.IUnknown), In, Optional, IUnknownConstant] object _conversationCallback, [MarshalAs(UnmanagedType.Struct), In, Optional] object _state);

        [DispId(0x60020010)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        AsynchronousOperation DenyParticipants([In] Participant[] _participants, [MarshalAs(UnmanagedType.IUnknown), In, Optional, IUnknownConstant] object _conversationCallback, [MarshalAs(UnmanagedType.Struct), In, Optional] object _state);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020011)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        AsynchronousOperation Park([MarshalAs(UnmanagedType.IUnknown), In, Optional, IUnknownConstant] object _conversationCallback, [MarshalAs(UnmanagedType.Struct), In, Optional] object _state);

        /// <summary>
        /// Takes no callback and returns nothing, so a failing HRESULT surfaces only as an
        /// exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x60020012)]
        void End();

        /// <summary>
        /// Returns a plain bool for each ConversationAction, so it can be checked before the
        /// matching method without starting an operation.
        /// </summary>
        [DispId(0x60020013)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool CanInvoke([ComAliasName("UCCollaborationLib.ConversationAction"), In] ConversationAction _action);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x60020014)]
        bool CanSetProperty([ComAliasName("UCCollaborationLib.ConversationProperty"), In] ConversationProperty _convProperty);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020016)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        AsynchronousOperation MuteParticipants([In] Participant[] _participants, [MarshalAs(UnmanagedType.IUnknown), In, Optional, IUnknownConstant] object _conversationCallback, [MarshalAs(UnmanagedType.Struct), In, Optional] object _state);

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x60020017)]
        AsynchronousOperation UnmuteParticipants([In] Participant[] _participants, [MarshalAs(UnmanagedType.IUnknown), In, Optional, IUnknownConstant] object _conversationCallback, [MarshalAs(UnmanagedType.Struct), In, Optional] object _state);
    }
}
