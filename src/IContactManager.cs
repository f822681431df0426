/*
 * Declares the contact-manager COM interface: resolving contacts by URI, by telephone URI or as
 * self, running lookups and searches, creating subscriptions, and adding or removing groups. Each
 * method is an InternalCall stub, so the runtime forwards the call to the COM object and no
 * managed code runs. The asynchronous members share one shape: the inputs, then an optional
 * callback marshaled as IUnknown and optional state marshaled as a VARIANT, returning an
 * AsynchronousOperation.
 */
namespace UCCollaborationLib
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using UCCollaborationLib;

    /// <summary>
    /// The GUID is the interface ID queried on the COM object. TypeLibType 4288 equals 0x1000 +
    /// 0x80 + 0x40 (FDispatchable, FNonExtensible, FDual), which allows both vtable and dispatch-ID
    /// calls. The runtime binds vtable slots by declaration order, so members must not be reordered
    /// or inserted.
    /// </summary>
    [Guid("E6B3F5FA-4208-4C37-AE07-F6435B68D693")]
    [TypeLibType(4288)]
    [ComImport]
    public interface IContactManager
    {
        /// <summary>
        /// Returns the Contact directly instead of an AsynchronousOperation, so the call does not
        /// return until the COM object answers.
        /// </summary>
        [DispId(0x60020001)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        Contact GetContactByUri([MarshalAs(UnmanagedType.BStr), In] string _contactUri);

        /// <summary>
        /// The callback and the state are both optional, so Lookup("text") alone is valid and still
        /// yields an AsynchronousOperation to track the request.
        /// </summary>
        [DispId(0x60020002)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation Lookup([MarshalAs(UnmanagedType.BStr), In] string _lookupString, [MarshalAs(UnmanagedType.IUnknown), In, Optional, IUnknownConstant] object _contactsAndGroupsCallback, [MarshalAs(UnmanagedType.Struct), In, Optional] object _state);

        [DispId(0x60020003)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ContactSubscription CreateSubscription();

        /// <summary>
        /// Omitted arguments take the declared defaults, so Search("abc") reaches COM with
        /// ucSearchProviderDefault, ucSearchAllFields, ucSearchDefault and a _maxResults of 30.
        /// Because _maxResults is unsigned, a negative count cannot be expressed.
        /// </summary>
        [DispId(0x60020004)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation Search([MarshalAs(UnmanagedType.BStr), In] string _searchString, [In, Optional, ComAliasName("UCCollaborationLib.SearchProviders"), DefaultParameterValue(SearchProviders.ucSearchProviderDefault)] SearchProviders _providers, [In, Optional, ComAliasName("UCCollaborationLib.SearchFields"), DefaultParameterValue(SearchFields.ucSearchAllFields)] SearchFields _searchFields, [In, Optional, ComAliasName("UCCollaborationLib.SearchOptions"), DefaultParameterValue(SearchOptions.ucSearchDefault)] SearchOptions _searchOptions, [In, Optional, DefaultParameterValue(30u)] uint _maxResults, [MarshalAs(UnmanagedType.IUnknown), In, Optional, IUnknownConstant] object _contactsAndGroupsCallback, [MarshalAs(UnmanagedType.Struct), In, Optional] object _state);

        /// <summary>
        /// Takes the Contact itself rather than a URI, so the caller must already hold a Contact,
        /// for example one from GetContactByUri.
        /// </summary>
        [DispId(0x60020005)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation RemoveContactFromAllGroups([MarshalAs(UnmanagedType.Interface), In] Contact _contact, [MarshalAs(UnmanagedType.IUnknown), In, Optional, IUnknownConstant] object _contactsAndGroupsCallback, [MarshalAs(UnmanagedType.Struct), In, Optional] object _state);

        [DispId(0x60020006)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSearchProviderID([In, ComAliasName("UCCollaborationLib.SearchProviders")] SearchProviders _provider);

        /// <summary>
        /// The custom group is named by a BSTR, while AddDistributionGroup takes a
        /// DistributionGroup object. Both return an AsynchronousOperation rather than the new
        /// group.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020007)]
        AsynchronousOperation AddCustomGroup([MarshalAs(UnmanagedType.BStr), In] string _customGroupName, [MarshalAs(UnmanagedType.IUnknown), In, Optional, IUnknownConstant] object _contactsAndGroupsCallback, [MarshalAs(UnmanagedType.Struct), In, Optional] object _state);

        [DispId(0x60020008)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation AddDistributionGroup([MarshalAs(UnmanagedType.Interface), In] DistributionGroup _distributionGroup, [MarshalAs(UnmanagedType.IUnknown), In, Optional, IUnknownConstant] object _contactsAndGroupsCallback, [MarshalAs(UnmanagedType.Struct), In, Optional] object _state);

        [DispId(0x60020009)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AsynchronousOperation RemoveGroup([MarshalAs(UnmanagedType.Interface), In] Group _group, [MarshalAs(UnmanagedType.IUnknown), In, Optional, IUnknownConstant] object _contactsAndGroupsCallback, [MarshalAs(UnmanagedType.Struct), In, Optional] object _state);

        /// <summary>
        /// Suspend and resume take no arguments and return nothing, so a failure shows up only as
        /// an exception translated from the returned HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x6002000a)]
        void SuspendSubscriptions();

        [DispId(0x6002000b)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ResumeSubscriptions();

        [DispId(0x6002000c)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: ComAliasName("UCCollaborationLib.SearchFields")]
        SearchFields GetSearchFields();

        /// <summary>
        /// Takes one SearchProviders value and reports that provider's status as a
        /// SearchProviderStatusType, without starting an operation.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: ComAliasName("UCCollaborationLib.SearchProviderStatusType")]
        [DispId(0x6002000d)]
        SearchProviderStatusType GetSearchProviderStatus([ComAliasName("UCCollaborationLib.SearchProviders"), In] SearchProviders _provider);

        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x6002000e)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string GetExpertSearchQueryString([MarshalAs(UnmanagedType.BStr), In] string _searchString);

        [DispId(0x6002000f)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Contact GetSelfContact();

        [DispId(0x60020010)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        Contact GetContactByTel([MarshalAs(UnmanagedType.BStr), In] string _telUri);
    }
}
