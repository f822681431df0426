/*
 * Declares COM interfaces that let managed code call the communications client through
 * runtime-callable wrappers. They cover participant collections and property lookups,
 * past-conversation managers and a dictionary keyed by conversation type, the recent-contacts
 * group, the signed-in user's phones and published information, sign-in configuration checks,
 * office integration entry points, and utilities. Every method is an InternalCall on a ComImport
 * interface, so none has a body: the runtime forwards each call to the COM object, turns strings
 * into BSTRs and object parameters into VARIANTs, and throws an exception for any failure HRESULT.
 * Long-running actions return an AsynchronousOperation and take an optional callback and state.
 * Member order in each interface fixes its vtable slots, so reordering or inserting members breaks
 * calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;

namespace UCCollaborationLib
{
    /// <summary>
    /// The GUID must match the interface ID in the client's type library, because casting a COM
    /// object to this interface queries for that ID and fails with InvalidCastException if it does
    /// not match.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), Guid("FD02E775-CB9D-4CE3-9243-115C81E5F11C")]
    public interface IParticipantCollection : System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard new-enum member. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, and `new` hides the inherited IEnumerable method, so a
        /// foreach over this interface goes through the COM enumerator.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// The participant is passed as an interface pointer, and the index comes back from the COM
        /// object.
        /// </summary>
        [DispId(1610743811), MethodImpl(MethodImplOptions.InternalCall)]
        int IndexOf([In, MarshalAs(UnmanagedType.Interface)] Participant _participant);
    }

    /// <summary>
    /// This is a lookup keyed by ParticipantProperty. It does not extend IEnumerable, so its
    /// entries are reached only through the key-based and index-based methods declared here.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), Guid("8665FD95-7720-4F9E-B605-6ABCBD7EDFF4")]
    public interface IParticipantPropertyDictionary
    {
        /// <summary>
        /// The value comes back as a VARIANT, so the boxed object's runtime type depends on the
        /// property and the caller must cast it. The bool is the COM return value; an error HRESULT
        /// raises an exception instead of returning false.
        /// </summary>
        [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
        bool TryGetValue([In, ComAliasName("UCCollaborationLib.ParticipantProperty")] ParticipantProperty _propertyType, [MarshalAs(UnmanagedType.Struct)] out object _itemValue);
        /// <summary>
        /// This is index-based access to the keys. The matching value is fetched separately through
        /// GetValueAt.
        /// </summary>
        [DispId(1610743813), MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("UCCollaborationLib.ParticipantProperty")]
        ParticipantProperty GetKeyAt([In] int _index);
        /// <summary>
        /// The value returns as a VARIANT, and the caller must convert it just as with TryGetValue.
        /// </summary>
        [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetValueAt([In] int _index);
        [DispId(1610743815), MethodImpl(MethodImplOptions.InternalCall)]
        bool ContainsKey([In, ComAliasName("UCCollaborationLib.ParticipantProperty")] ParticipantProperty _propertyType);
    }

    /// <summary>
    /// This collection offers only enumeration, so a foreach is the only way to reach its items
    /// through this interface.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), Guid("81C9D13F-A4F9-4E13-92D3-BB271E8DF3D2")]
    public interface IPreviousConversationCollection : System.Collections.IEnumerable
    {
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }

    [ComImport]
    [Guid("ACABFA1C-0738-4C4D-AF7E-326873CF4ACE")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IPreviousConversationsManager
    {
        [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
        void Connect();
        [DispId(1610743811), MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
        /// <summary>
        /// An omitted callback is passed as a null IUnknown because of IUnknownConstant, and the
        /// state goes as a VARIANT. The method returns an AsynchronousOperation handle, not the
        /// items themselves.
        /// </summary>
        [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation GetUnreadItems([In, MarshalAs(UnmanagedType.IUnknown), Optional, IUnknownConstant] object _previousConversationsManagerCallback, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _state);
        /// <summary>
        /// This has the same shape as GetUnreadItems and differs only in the dispatch ID and the
        /// items requested.
        /// </summary>
        [DispId(1610743817), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation GetAllItems([In, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant, Optional] object _previousConversationsManagerCallback, [Optional, In, MarshalAs(UnmanagedType.Struct)] object _state);
    }

    /// <summary>
    /// This dictionary maps each PreviousConversationsType to its own PreviousConversationsManager
    /// object.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), Guid("15D4461D-C7EB-45CB-B214-F1C45FED1DB2")]
    public interface IPreviousConversationsManagerDictionary
    {
        [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("UCCollaborationLib.PreviousConversationsType")]
        PreviousConversationsType GetKeyAt([In] int _index);
        [DispId(1610743813), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PreviousConversationsManager GetValueAt([In] int _index);
        /// <summary>
        /// The manager is returned through the out parameter as an interface pointer, and the bool
        /// is the COM return value.
        /// </summary>
        [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)]
        bool TryGetValue([In, ComAliasName("UCCollaborationLib.PreviousConversationsType")] PreviousConversationsType _type, [MarshalAs(UnmanagedType.Interface)] out PreviousConversationsManager _pastConversations);
        [DispId(1610743815), MethodImpl(MethodImplOptions.InternalCall)]
        bool ContainsKey([In, ComAliasName("UCCollaborationLib.PreviousConversationsType")] PreviousConversationsType _type);
    }

    /// <summary>
    /// This interface inherits IGroup but redeclares enumeration and GetValueAt with `new`, so
    /// callers holding this type get the members declared here.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), Guid("DCDEA425-B5F2-4719-A3B4-69FFB9770BE6")]
    public interface IRecentContacts : IGroup
    {
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// The URI is marshaled as a BSTR. A found contact comes back through the out parameter as
        /// an interface pointer.
        /// </summary>
        [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
        bool TryGetContact([In, MarshalAs(UnmanagedType.BStr)] string _uri, [MarshalAs(UnmanagedType.Interface)] out Contact _value);
        /// <summary>
        /// AddContact follows the interface's asynchronous pattern: an optional callback sent as a
        /// null IUnknown when omitted, a VARIANT state, and an AsynchronousOperation result.
        /// </summary>
        [DispId(1610809347), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
		AsynchronousOperation AddContact([In, MarshalAs(UnmanagedType.Interface)] Contact _contact, [In, Optional, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant] object _groupCallback, [In, MarshalAs(UnmanagedType.Struct), Optional] object _state);
		[DispId(1610809348), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		AsynchronousOperation RemoveContact([In, MarshalAs(UnmanagedType.Interface)] Contact pContact, [In, Optional, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant] object _groupCallback, [In, MarshalAs(UnmanagedType.Struct), Optional] object _state);
        /// <summary>
        /// Because the contact has a C# default of null, a caller can omit it and a null interface
        /// pointer is sent.
        /// </summary>
        [DispId(1610809350), MethodImpl(MethodImplOptions.InternalCall)]
        bool CanInvoke([In, ComAliasName("UCCollaborationLib.GroupAction")] GroupAction _action, [In, MarshalAs(UnmanagedType.Interface)] Contact _contact = null);
        /// <summary>
        /// This hides IGroup's GetValueAt, so the item at an index comes back typed as Contact.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610874880)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new Contact GetValueAt([In] int _index);
    }

    [ComImport, Guid("4DA899D3-FAC7-4F43-8E4A-1987988FBC9B"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface ISelf
    {
        /// <summary>
        /// Arrays go across by default as SAFEARRAYs, and each element of the object array becomes
        /// a VARIANT. The types and values travel as two separate parameters.
        /// </summary>
        [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation PublishContactInformation([In] PublishableContactInformationType[] _publishablePresenceItemTypes, [In] object[] _publishablePresenceItemValues, [MarshalAs(UnmanagedType.IUnknown), IUnknownConstant, Optional, In] object _selfCallback, [Optional, MarshalAs(UnmanagedType.Struct), In] object _state);
        /// <summary>
        /// The publish flag has a C# default of false, so omitting it sends false.
        /// </summary>
        [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Phone CreatePhone([In, ComAliasName("UCCollaborationLib.ContactEndpointType")] ContactEndpointType _phoneType, [MarshalAs(UnmanagedType.BStr), In] string _phoneUri, [In] bool _toBePublished = false);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
        bool CanSetPhone([In, ComAliasName("UCCollaborationLib.ContactEndpointType")] ContactEndpointType _phoneType);
        [DispId(1610743813), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation SetPhones([In] Phone[] _phones, [Optional, In, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant] object _selfCallback, [Optional, MarshalAs(UnmanagedType.Struct), In] object _state);
        /// <summary>
        /// When the locale ID is omitted, 0 is sent. The result array comes back from a SAFEARRAY.
        /// </summary>
        [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)]
        CustomAvailabilityState[] GetPublishableCustomAvailabilityStates([In] int _localeId = 0);
        /// <summary>
        /// Optional with DefaultParameterValue(false) makes the publish flag an optional C#
        /// argument that defaults to false, the same as the flag on CreatePhone.
        /// </summary>
        [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation SetPhone([In, ComAliasName("UCCollaborationLib.ContactEndpointType")] ContactEndpointType _phoneType, [In, MarshalAs(UnmanagedType.BStr)] string _phoneUri, [DefaultParameterValue(false), Optional, In] bool _toBePublished, [Optional, In, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant] object _selfCallback, [Optional, In, MarshalAs(UnmanagedType.Struct)] object _state);
        [DispId(1610743819), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation RemovePhone([In, ComAliasName("UCCollaborationLib.ContactEndpointType")] ContactEndpointType _phoneType, [Optional, In, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant] object _selfCallback, [Optional, In, MarshalAs(UnmanagedType.Struct)] object _state);
        [DispId(1610743820), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Phone GetPhone([In, ComAliasName("UCCollaborationLib.ContactEndpointType")] ContactEndpointType _phoneType);
        /// <summary>
        /// The setting value returns as a VARIANT, so the caller casts it to whatever type that
        /// setting holds.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(1610743822), MethodImpl(MethodImplOptions.InternalCall)]
        object GetSettingInternal([In, ComAliasName("UCCollaborationLib.SettingItemTypeInternal")] SettingItemTypeInternal _settingItem);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), Guid("F8DF0B4B-A4CE-476B-81D3-9FBA98461B62")]
    public interface ISignInConfiguration
    {
        /// <summary>
        /// This only asks whether the given configuration type can be set and changes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)]
        bool CanSet([In, ComAliasName("UCCollaborationLib.SignInConfigurationType")] SignInConfigurationType _configurationType);
    }

    [ComImport, Guid("6A222195-F65E-467F-8F77-EB180BD85288"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IUCOfficeIntegration
    {
        /// <summary>
        /// Every method on this interface takes a version string as a BSTR.
        /// </summary>
        [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("UCCollaborationLib.OIFeature")]
        OIFeature GetSupportedFeatures([MarshalAs(UnmanagedType.BStr), In] string _version);
        [DispId(1610743809), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetAuthenticationInfo([In, MarshalAs(UnmanagedType.BStr)] string _version);
        /// <summary>
        /// The result is an IDispatch pointer returned as object. The caller either casts it to a
        /// known interface or uses late binding.
        /// </summary>
        [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetInterface([MarshalAs(UnmanagedType.BStr), In] string _version, [In, ComAliasName("UCCollaborationLib.OIInterface")] OIInterface _interface);
    }

    /// <summary>
    /// This interface is IUnknown-based and declares no DispIds, so the runtime calls its methods
    /// strictly by vtable position. Their declared order must match the COM interface exactly.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), Guid("09028936-CD20-43EF-98CF-56726ADDBA34"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IUCOfficeIntegrationHelper
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        LyncClient GetCommunicatorClient();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Automation GetUIAutomation();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetInteropHelper();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetAuthenticationInfo();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Cleanup();
        /// <summary>
        /// With MarshalAs(Error), the int goes through unchanged as an HRESULT value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Notify([In, ComAliasName("UCCollaborationLib.OIHelperAction")] OIHelperAction Action, [MarshalAs(UnmanagedType.Error), In] int hrRes);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), Guid("87084018-7E74-4F92-AB39-1CF03188580E")]
    public interface IUtilities
    {
        [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        NamedPropertyList CreateNamedPropertyList();
        [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
        void SetAsDefaultProvider();
        /// <summary>
        /// An omitted context is an Optional object without IUnknownConstant, so C# passes
        /// Type.Missing. That marshals as a VARIANT of type VT_ERROR holding DISP_E_PARAMNOTFOUND,
        /// not as a null.
        /// </summary>
        [DispId(1610743811), MethodImpl(MethodImplOptions.InternalCall)]
        bool CanInvoke([In, ComAliasName("UCCollaborationLib.UtilitiesAction")] UtilitiesAction _utilitiesAction, [In, MarshalAs(UnmanagedType.Struct), Optional] object _actionContext);
        /// <summary>
        /// The context is required and goes as a VARIANT built from whatever managed object is
        /// passed.
        /// </summary>
        [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
        void ShowPropertiesDialog([In, MarshalAs(UnmanagedType.Struct)] object _context);
        [DispId(1610743813), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation AddToExternalContacts([In, MarshalAs(UnmanagedType.Interface)] Contact _contactContext, [Optional, In, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant] object _utilitiesCallback, [In, MarshalAs(UnmanagedType.Struct), Optional] object _state);
        /// <summary>
        /// The context goes as a VARIANT. The search is asynchronous and reports through an
        /// AsynchronousOperation, with an optional callback and state.
        /// </summary>
        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation FindPreviousConversations([In, MarshalAs(UnmanagedType.Struct)] object _context, [Optional, In, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant] object _utilitiesCallback, [In, MarshalAs(UnmanagedType.Struct), Optional] object _state);
        /// <summary>
        /// Recipients go as a VARIANT under default rules: a string becomes VT_BSTR and a string[]
        /// becomes a SAFEARRAY of BSTRs. The subject, callback and state can each be omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743815)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation ComposeEmail([MarshalAs(UnmanagedType.Struct), In] object _to, [MarshalAs(UnmanagedType.BStr), DefaultParameterValue("0"), Optional, In] string _subject, [Optional, In, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant] object _utilitiesCallback, [In, MarshalAs(UnmanagedType.Struct), Optional] object _state);
        /// <summary>
        /// Participants are marshaled as a VARIANT in the same way as ComposeEmail's recipients,
        /// and the remaining parameters follow the same optional pattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation ScheduleMeeting([MarshalAs(UnmanagedType.Struct), In] object _paticipants, [MarshalAs(UnmanagedType.BStr), In, Optional, DefaultParameterValue("0")] string _subject, [In, Optional, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant] object _utilitiesCallback, [In, MarshalAs(UnmanagedType.Struct), Optional] object _state);
    }
}
