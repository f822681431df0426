/*
 * Declares COM interfaces through which managed code calls the client: conversation contexts,
 * history, the conversation manager, property dictionaries, conversation windows, credential
 * prompts, contact groups and audio devices. No member has a managed body. The runtime forwards
 * each call through the underlying COM object by its dispatch id, and marshals strings as BSTRs,
 * object values as VARIANTs and typed parameters as COM interface pointers. Many actions return an
 * AsynchronousOperation and take an optional callback (raw IUnknown) and an optional state
 * (VARIANT), so callers can leave both out. Collections expose GetEnumerator under a custom
 * marshaler that adapts the COM enumerator to IEnumerator.
 */
namespace UCCollaborationLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Extends IConversationContextCollection and redeclares its members with new. A ComImport
    /// interface lists the methods it inherits itself, in slot order, so dropping or reordering
    /// these redeclarations would shift every later slot.
    /// </summary>
    [ComImport, TypeLibType((short)4288), Guid("855AD949-E2EB-473D-AAF2-9800008EA303")]
    public interface IConversationContextList : IConversationContextCollection
    {
        /// <summary>
        /// DispId -4 is the standard COM new-enum id. The custom marshaler wraps the returned
        /// IEnumVARIANT so foreach works, and each element arrives as an object that the caller
        /// must cast.
        /// </summary>
        [DispId(-4), TypeLibFunc((short)1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        [DispId(0x60030000)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new void Add([In][MarshalAs(UnmanagedType.Interface)] ConversationContext _context);

        [DispId(0x60030001)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new void Remove([In][MarshalAs(UnmanagedType.Interface)] ConversationContext _context);
        
        /// <summary>
        /// Builds a context from a caller-chosen id and a ConversationContextType. _doMakeActive
        /// decides in the same call whether it becomes active, and the result comes back at once as
        /// a COM interface reference.
        /// </summary>
        [TypeLibFunc((short)2), DispId(0x60030002)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new ConversationContext CreateContext([In][MarshalAs(UnmanagedType.BStr)] string _id, [In][ComAliasName("UCCollaborationLib.ConversationContextType")] ConversationContextType _contextType, [In] bool _doMakeActive);

        /// <summary>
        /// The id and the data both cross as BSTRs, and the ConversationContextUpdateOptions value
        /// tells the client how to apply the data.
        /// </summary>
        [DispId(0x60030003)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new void ModifyActiveContext([In][MarshalAs(UnmanagedType.BStr)] string _contextId, [In][MarshalAs(UnmanagedType.BStr)] string _contextData, [In][ComAliasName("UCCollaborationLib.ConversationContextUpdateOptions")] ConversationContextUpdateOptions _contextUpdateOptions);
    }

    /// <summary>
    /// Every member except CanInvoke returns an AsynchronousOperation instead of history data.
    /// </summary>
    [ComImport, TypeLibType((short)4288), Guid("F5996C71-77AB-4020-9776-C2C270FEF2AE")]
    public interface IConversationHistory
    {
        /// <summary>
        /// The callback is passed as a raw IUnknown. Because of IUnknownConstant, leaving it out
        /// yields a null IUnknown pointer. The state travels as a VARIANT, so it must be a value
        /// COM can marshal.
        /// </summary>
        [DispId(0x60020005)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation RetrievePastHistory([In, Optional, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant] object _conversationHistoryCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);
        
        /// <summary>
        /// Same asynchronous contract as RetrievePastHistory, except that _entryId is required and
        /// marshaled as a BSTR.
        /// </summary>
        [DispId(0x60020006)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation RetrievePastHistoryByEntryId([In, MarshalAs(UnmanagedType.BStr)] string _entryId, [In, Optional, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant] object _conversationHistoryCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);
        
        [DispId(0x60020007)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation SaveAllHistory([In, Optional, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant] object _conversationHistoryCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);

        /// <summary>
        /// Answers with a bool for one ConversationHistoryAction value, so a caller can test an
        /// action before starting one of the operations above.
        /// </summary>
        [DispId(0x60020008)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool CanInvoke([In][ComAliasName("UCCollaborationLib.ConversationHistoryAction")] ConversationHistoryAction _action);
    }


    /// <summary>
    /// Unlike the history and group calls, both members return a Conversation synchronously, with
    /// no callback or state.
    /// </summary>
    [ComImport, TypeLibType((short)4288), Guid("C31FB52D-9E9E-45AD-A102-5218E1685B78")]
    public interface IConversationManager
    {
    
        [TypeLibFunc((short)2), DispId(0x60020002)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Conversation AddConversation();

        /// <summary>
        /// The conference address is passed as a BSTR, and the joined Conversation is returned
        /// directly.
        /// </summary>
        [TypeLibFunc((short)2), DispId(0x60020003)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Conversation JoinConference([In, MarshalAs(UnmanagedType.BStr)] string _conferenceUrl);
    }

    /// <summary>
    /// A read-only view keyed by ConversationProperty whose values cross as VARIANTs.
    /// </summary>
    [ComImport, Guid("00E22CBB-3170-453A-AE62-EAFBC75A9F8D"), TypeLibType((short)4288)]
    public interface IConversationPropertyDictionary
    {
        /// <summary>
        /// The value comes back through an out VARIANT, so the caller receives an object and must
        /// cast it to whatever type that property holds.
        /// </summary>
        [DispId(0x60020004)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool TryGetValue([In, ComAliasName("UCCollaborationLib.ConversationProperty")] ConversationProperty _propertyType, [MarshalAs(UnmanagedType.Struct)] out object _itemValue);

        /// <summary>
        /// GetKeyAt and GetValueAt both take a zero-or-greater index, and the shown code gives no
        /// bound for it.
        /// </summary>
        [DispId(0x60020005)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: ComAliasName("UCCollaborationLib.ConversationProperty")]
        ConversationProperty GetKeyAt([In] int _index);

        [DispId(0x60020006)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetValueAt([In] int _index);

        [DispId(0x60020007)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ContainsKey([In, ComAliasName("UCCollaborationLib.ConversationProperty")] ConversationProperty _propertyType);
    }

    /// <summary>
    /// Same shape and dispatch ids as IConversationPropertyDictionary, but keyed by
    /// ConversationStateChangeProperty. Dispatch ids are scoped per interface, so the matching ids
    /// do not collide.
    /// </summary>
    [ComImport, Guid("56F7DEC0-59CA-47C6-9F35-D5066A702B39"), TypeLibType((short)4288)]
    public interface IConversationStateChangePropertyDictionary
    {
        /// <summary>
        /// As with the other dictionary, the value arrives as an object through an out VARIANT and
        /// must be cast by the caller.
        /// </summary>
        [DispId(0x60020004)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool TryGetValue([In, ComAliasName("UCCollaborationLib.ConversationStateChangeProperty")] ConversationStateChangeProperty _propertyType, [MarshalAs(UnmanagedType.Struct)] out object _itemValue);

        [DispId(0x60020005)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: ComAliasName("UCCollaborationLib.ConversationStateChangeProperty")]
        ConversationStateChangeProperty GetKeyAt([In] int _index);

        [DispId(0x60020006)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetValueAt([In] int _index);

        [DispId(0x60020007)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ContainsKey([In, ComAliasName("UCCollaborationLib.ConversationStateChangeProperty")] ConversationStateChangeProperty _propertyType);
    }

    /// <summary>
    /// Positions and controls a conversation window; all coordinates and sizes are plain ints.
    /// </summary>
    [ComImport, Guid("B1F5BCD8-69A6-4FC3-9EF0-9BD4AD999061"), TypeLibType((short)4288)]
    public interface IConversationWindow
    {
        [DispId(0x60020005)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Move([In] int _left, [In] int _top);
        
        [DispId(0x60020006)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Resize([In] int _width, [In] int _height);
        
        /// <summary>
        /// Does Move and Resize in one call. For example, (100, 50, 800, 600) sets left 100 and top
        /// 50, then width 800 and height 600.
        /// </summary>
        [DispId(0x60020007)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MoveAndResize([In] int _left, [In] int _top, [In] int _width, [In] int _height);
        
        [DispId(0x60020008)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Close();
        
        /// <summary>
        /// The parent handle is typed as LONG_PTR in the type library but declared as int in this
        /// signature.
        /// </summary>
        [DispId(0x60020009)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Dock([In, ComAliasName("UCCollaborationLib.LONG_PTR")] int _parentHWND);
        
        [DispId(0x6002000A)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Undock();
        
        /// <summary>
        /// Opens asynchronously with the usual callback and state pair. The same _applicationId
        /// string identifies the window to CloseExtensibilityWindow and FlashExtensibilityWindow.
        /// </summary>
        [DispId(0x6002000F)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation OpenExtensibilityWindow([In, MarshalAs(UnmanagedType.BStr)] string _applicationId, [In, Optional, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant] object _callback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);

        [DispId(0x60020010)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CloseExtensibilityWindow([In, MarshalAs(UnmanagedType.BStr)] string _applicationId);

        /// <summary>
        /// _flash defaults to true, so FlashExtensibilityWindow(id) behaves the same as
        /// FlashExtensibilityWindow(id, true).
        /// </summary>
        [DispId(0x60020011)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void FlashExtensibilityWindow([In, MarshalAs(UnmanagedType.BStr)] string _applicationId, [In] bool _flash = true);
    }

    /// <summary>
    /// Carries a credential prompt that is answered through exactly two members, Submit or Cancel.
    /// </summary>
    [ComImport, Guid("F0B791FA-434B-49F2-B84E-05619EBE6BEB"), TypeLibType((short)4288)]
    public interface ICredentialRequestedEventData
    {
        /// <summary>
        /// The account is passed as one combined string and the password as a plain BSTR.
        /// _savePassword is forwarded as a bool with the submission.
        /// </summary>
        [DispId(0x60020004)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Submit([In, MarshalAs(UnmanagedType.BStr)] string _domainAndUsername, [In, MarshalAs(UnmanagedType.BStr)] string _password, [In] bool _savePassword);

        /// <summary>
        /// _cancelForWholeSession is the only input and chooses the scope of the cancel.
        /// </summary>
        [DispId(0x60020005)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Cancel([In] bool _cancelForWholeSession);
    }

    /// <summary>
    /// Group contract in which contact changes and renaming return AsynchronousOperation handles
    /// with an optional callback and state.
    /// </summary>
    [ComImport, TypeLibType((short)4288), Guid("D804BA85-DB0F-49EE-B723-DCDF0425BD9F")]
    public interface ICustomGroup : IGroup
    {
        [DispId(-4), TypeLibFunc((short)1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// 1610743810 is the decimal form of 0x60020002, the same dispatch id that
        /// IDistributionGroup.TryGetContact uses. The contact is looked up by a BSTR uri and
        /// returned through an out interface pointer.
        /// </summary>
        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool TryGetContact([In][MarshalAs(UnmanagedType.BStr)] string _uri, [MarshalAs(UnmanagedType.Interface)] out Contact _value);

        /// <summary>
        /// The Contact is passed as a COM interface pointer. Completion is reported through the
        /// returned operation, not through the return value.
        /// </summary>
        [DispId(0x60030003)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation AddContact([In, MarshalAs(UnmanagedType.Interface)] Contact _contact, [In, Optional, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant] object _groupCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);

        [DispId(0x60030004)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation RemoveContact([In, MarshalAs(UnmanagedType.Interface)] Contact pContact, [In, Optional, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant] object _groupCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);

        /// <summary>
        /// _contact defaults to null, so a GroupAction can be checked without naming a contact.
        /// </summary>
        [DispId(0x60030006)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool CanInvoke([In, ComAliasName("UCCollaborationLib.GroupAction")] GroupAction _action, [In, MarshalAs(UnmanagedType.Interface)] Contact _contact = null);

        /// <summary>
        /// The new name crosses as a BSTR, and the result is reported through the returned
        /// AsynchronousOperation.
        /// </summary>
        [DispId(0x60040000)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation Rename([In, MarshalAs(UnmanagedType.BStr)] string _newName, [In, Optional, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant] object _groupCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);
    }

    /// <summary>
    /// Enumerable collection of Device objects; enumeration goes through the same custom marshaler
    /// as the other collections.
    /// </summary>
    [ComImport, Guid("1F8EBE6F-7993-42CE-980A-A2F03793BE71"), TypeLibType((short)4288)]
    public interface IDeviceCollection : System.Collections.IEnumerable
    {
        [DispId(-4), TypeLibFunc((short)1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Returns an int position for the given Device, which is passed as a COM interface
        /// pointer.
        /// </summary>
        [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int IndexOf([In, MarshalAs(UnmanagedType.Interface)] Device _device);
    }

    /// <summary>
    /// Plays and stops audio files on the client's devices.
    /// </summary>
    [ComImport, TypeLibType((short)4288), Guid("9274DBDC-43CE-45AA-A817-414A4494AD28")]
    public interface IDeviceManager
    {

        /// <summary>
        /// Takes the file name as a BSTR, an AudioPlayBackModes value that picks the playback
        /// devices, and a _loop flag. It returns at once with an AsynchronousOperation.
        /// </summary>
        [DispId(0x60020000)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation PlayAudioFile([In, MarshalAs(UnmanagedType.BStr)] string _audioFileName, [In, ComAliasName("UCCollaborationLib.AudioPlayBackModes")] AudioPlayBackModes _playbackDevices, [In] bool _loop, [In, Optional, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant] object _deviceManagerCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);
        
        /// <summary>
        /// Takes no arguments and is declared void, so it returns no operation to wait on.
        /// </summary>
        [DispId(0x60020001)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StopPlayingAllAudioFiles();
    }

    /// <summary>
    /// Group contract that adds Expand, GetAllMembers and GetOwner, all asynchronous, to the
    /// contact operations.
    /// </summary>
    [ComImport, Guid("340C54A6-35CF-4971-B540-72D7F040AC24"), TypeLibType((short)4288)]
    public interface IDistributionGroup : IGroup
    {
        /// <summary>
        /// Same new-enum bridge as the other collections, so elements must be cast from object.
        /// </summary>
        [DispId(-4), TypeLibFunc((short)1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        [DispId(0x60020002)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool TryGetContact([In, MarshalAs(UnmanagedType.BStr)] string _uri, [MarshalAs(UnmanagedType.Interface)] out Contact _value);

        /// <summary>
        /// AddContact and RemoveContact are declared with new, while CanInvoke and TryGetContact
        /// are not.
        /// </summary>
        [DispId(0x60030003)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new AsynchronousOperation AddContact([In, MarshalAs(UnmanagedType.Interface)] Contact _contact, [In, Optional, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant] object _groupCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);

        [DispId(0x60030004)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new AsynchronousOperation RemoveContact([In, MarshalAs(UnmanagedType.Interface)] Contact pContact, [In, Optional, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant] object _groupCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);

        /// <summary>
        /// As on ICustomGroup, _contact defaults to null, so an action can be tested without a
        /// contact.
        /// </summary>
        [DispId(0x60030006)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool CanInvoke([In, ComAliasName("UCCollaborationLib.GroupAction")] GroupAction _action, [In, MarshalAs(UnmanagedType.Interface)] Contact _contact = null);

        /// <summary>
        /// Takes only the callback and state. Any result arrives through the AsynchronousOperation,
        /// not as a return value.
        /// </summary>
        [DispId(0x60040002)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation Expand([In, Optional, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant] object _groupCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);

        /// <summary>
        /// Same contract as Expand: no inputs besides the callback and state, and the members are
        /// not returned directly.
        /// </summary>
        [DispId(0x60040004)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation GetAllMembers([In, Optional, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant] object _groupCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);

        /// <summary>
        /// Follows the same callback and state pattern, and the owner is not returned from the call
        /// itself.
        /// </summary>
        [DispId(0x60040006)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation GetOwner([In, Optional, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant] object _groupCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);
    }
}
