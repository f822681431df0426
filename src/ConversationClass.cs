/*
 * Drives one conversation of the native client through COM interop. AddParticipant and
 * RemoveParticipant run synchronously. Admitting, denying, muting, unmuting, merging, parking,
 * setting properties and sending context each return an AsynchronousOperation and take an optional
 * callback and state. CanInvoke and CanSetProperty report as bools whether a ConversationAction or
 * ConversationProperty can be performed, so callers can check before they try. End closes the
 * conversation. Events arrive through the _IConversationEvents source interface, which the class
 * surfaces as _IConversationEvents_Event.
 */
namespace UCCollaborationLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("457D962F-5F66-4429-BD94-6F9F366FAE0D"), ComSourceInterfaces(typeof(_IConversationEvents)), ClassInterface(ClassInterfaceType.None)]
    public class ConversationClass : IConversation, Conversation, _IConversationEvents_Event
    {
        // Methods
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020004), TypeLibFunc(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Participant AddParticipant([In, MarshalAs(UnmanagedType.IDispatch)] object _contactOrCollaborationEndpoint);
        /// <summary>
        /// Takes a Participant object, such as one returned by AddParticipant, rather than a
        /// contact.
        /// </summary>
        [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveParticipant([In, MarshalAs(UnmanagedType.Interface)] Participant _participant);
        /// <summary>
        /// The value is marshaled as a VARIANT. Call CanSetProperty with the same
        /// ConversationProperty first to learn whether the change is allowed.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020009)]
        public virtual extern AsynchronousOperation SetProperty([In, ComAliasName("UCCollaborationLib.ConversationProperty")] ConversationProperty _propertyType, [MarshalAs(UnmanagedType.Struct), In] object _propertyValue, [Optional, IUnknownConstant, MarshalAs(UnmanagedType.IUnknown), In] object _conversationCallback, [Optional, MarshalAs(UnmanagedType.Struct), In] object _state);
        /// <summary>
        /// Takes the context kinds and their data as two arrays, each marshaled as a SAFEARRAY, and
        /// completes asynchronously.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000a)]
        public virtual extern AsynchronousOperation SendInitialContext([In] ContextType[] _contextTypes, [In] object[] _contextDatas, [Optional, MarshalAs(UnmanagedType.IUnknown), In, IUnknownConstant] object _conversationCallback, [In, MarshalAs(UnmanagedType.Struct), Optional] object _state);
        /// <summary>
        /// All three inputs are plain BSTR strings: an application id, a data type and the data.
        /// The result is tracked through the returned operation.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x6002000b), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern AsynchronousOperation SendContextData([In, MarshalAs(UnmanagedType.BStr)] string _applicationId, [In, MarshalAs(UnmanagedType.BStr)] string _dataType, [In, MarshalAs(UnmanagedType.BStr)] string _data, [Optional, IUnknownConstant, MarshalAs(UnmanagedType.IUnknown), In] object _conversationCallback, [MarshalAs(UnmanagedType.Struct), Optional, In] object _state);
        /// <summary>
        /// Looks up data by an application GUID given as a string and returns it synchronously as a
        /// BSTR.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000c)]
        public virtual extern string GetApplicationData([In, MarshalAs(UnmanagedType.BStr)] string _appGuid);
        /// <summary>
        /// Merges with the given conversation for the modalities named in _modalityTypes. CanInvoke
        /// with ucConversationActionMerge tells beforehand whether a merge is possible.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000e)]
        public virtual extern AsynchronousOperation Merge([In, MarshalAs(UnmanagedType.Interface)] Conversation _conversation, [In, ComAliasName("UCCollaborationLib.ModalityTypes")] ModalityTypes _modalityTypes, [Optional, MarshalAs(UnmanagedType.IUnknown), In, IUnknownConstant] object _conversationCallback, [Optional, MarshalAs(UnmanagedType.Struct), In] object _state);
        /// <summary>
        /// Takes an array so several participants can be admitted in one operation.
        /// DenyParticipants has the same shape.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x6002000f), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern AsynchronousOperation AdmitParticipants([In] Participant[] _participants, [Optional, MarshalAs(UnmanagedType.IUnknown), In, IUnknownConstant] object _conversationCallback, [MarshalAs(UnmanagedType.Struct), Optional, In] object _state);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020010)]
        public virtual extern AsynchronousOperation DenyParticipants([In] Participant[] _participants, [Optional, MarshalAs(UnmanagedType.IUnknown), In, IUnknownConstant] object _conversationCallback, [In, MarshalAs(UnmanagedType.Struct), Optional] object _state);
        /// <summary>
        /// Needs no arguments besides the optional callback and state. CanInvoke with
        /// ucConversationActionPark tells whether parking is possible.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020011), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern AsynchronousOperation Park([Optional, IUnknownConstant, MarshalAs(UnmanagedType.IUnknown), In] object _conversationCallback, [In, MarshalAs(UnmanagedType.Struct), Optional] object _state);
        /// <summary>
        /// Synchronous and returns nothing, unlike the operation-based actions above.
        /// </summary>
        [DispId(0x60020012), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void End();
        [DispId(0x60020013), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool CanInvoke([In, ComAliasName("UCCollaborationLib.ConversationAction")] ConversationAction _action);
        [DispId(0x60020014), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool CanSetProperty([In, ComAliasName("UCCollaborationLib.ConversationProperty")] ConversationProperty _convProperty);
        /// <summary>
        /// Takes arrays of participants. UnmuteParticipants reverses it with the same argument
        /// shape.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020016), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern AsynchronousOperation MuteParticipants([In] Participant[] _participants, [Optional, IUnknownConstant, MarshalAs(UnmanagedType.IUnknown), In] object _conversationCallback, [In, MarshalAs(UnmanagedType.Struct), Optional] object _state);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020017)]
        public virtual extern AsynchronousOperation UnmuteParticipants([In] Participant[] _participants, [In, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant, Optional] object _conversationCallback, [MarshalAs(UnmanagedType.Struct), Optional, In] object _state);

        public virtual extern event _IConversationEvents_OnStateChangedEventHandler OnStateChanged;
        public virtual extern event _IConversationEvents_OnPropertyChangedEventHandler OnPropertyChanged;
        public virtual extern event _IConversationEvents_OnParticipantAddedEventHandler OnParticipantAdded;
        public virtual extern event _IConversationEvents_OnParticipantRemovedEventHandler OnParticipantRemoved;
        public virtual extern event _IConversationEvents_OnActionAvailabilityChangedEventHandler OnActionAvailabilityChanged;
        public virtual extern event _IConversationEvents_OnConversationContextAddedEventHandler OnConversationContextAdded;
        public virtual extern event _IConversationEvents_OnConversationContextRemovedEventHandler OnConversationContextRemoved;
        public virtual extern event _IConversationEvents_OnConversationContextLinkClickedEventHandler OnConversationContextLinkClicked;
        public virtual extern event _IConversationEvents_OnInitialContextReceivedEventHandler OnInitialContextReceived;
        public virtual extern event _IConversationEvents_OnInitialContextSentEventHandler OnInitialContextSent;
        public virtual extern event _IConversationEvents_OnContextDataReceivedEventHandler OnContextDataReceived;
        public virtual extern event _IConversationEvents_OnContextDataSentEventHandler OnContextDataSent;
    }
}
