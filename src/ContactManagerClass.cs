/*
 * Exposes the client's contact manager to managed code as a COM-imported class. Every method is an
 * extern with no managed body, so each call goes through the runtime's COM interop to the native
 * object. Strings are marshaled as BSTRs and returned objects as interface pointers. Single
 * lookups such as GetContactByUri, GetContactByTel and GetSelfContact return a Contact directly.
 * Searches and group changes instead return an AsynchronousOperation and take an optional callback
 * and state. Events come from the _IContactManagerEvents source interface, which the class
 * surfaces as _IContactManagerEvents_Event.
 */
namespace UCCollaborationLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so callers reach these members
    /// through IContactManager or ContactManager. The Guid is the CLSID that COM uses for the
    /// native object.
    /// </summary>
    [ComImport, Guid("43EAF09A-5DD2-4CE7-9B03-FCEED187BF48"), ComSourceInterfaces(typeof(_IContactManagerEvents)), ClassInterface(ClassInterfaceType.None)]
    public class ContactManagerClass : IContactManager, ContactManager, _IContactManagerEvents_Event
    {
        // Methods
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)]
        public virtual extern Contact GetContactByUri([In, MarshalAs(UnmanagedType.BStr)] string _contactUri);
        /// <summary>
        /// If the callback is omitted, IUnknownConstant makes the call pass a null IUnknown. An
        /// omitted _state is passed as a missing VARIANT. The outcome is tracked through the
        /// returned AsynchronousOperation rather than a return value.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)]
        public virtual extern AsynchronousOperation Lookup([In, MarshalAs(UnmanagedType.BStr)] string _lookupString, [In, MarshalAs(UnmanagedType.IUnknown), Optional, IUnknownConstant] object _contactsAndGroupsCallback, [In, MarshalAs(UnmanagedType.Struct), Optional] object _state);
        /// <summary>
        /// Returns a ContactSubscription that is filled with contacts and then started with
        /// Subscribe. See ContactSubscriptionClass for that sequence.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)]
        public virtual extern ContactSubscription CreateSubscription();
        /// <summary>
        /// Parameters that are left out fall back to the default provider, all fields, default
        /// options and at most 30 results. Because _maxResults is a uint, a negative count cannot
        /// be passed.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)]
        public virtual extern AsynchronousOperation Search([In, MarshalAs(UnmanagedType.BStr)] string _searchString, [In, Optional, DefaultParameterValue(SearchProviders.ucSearchProviderDefault), ComAliasName("UCCollaborationLib.SearchProviders")] SearchProviders _providers, [In, Optional, DefaultParameterValue(SearchFields.ucSearchAllFields), ComAliasName("UCCollaborationLib.SearchFields")] SearchFields _searchFields, [In, Optional, DefaultParameterValue(SearchOptions.ucSearchDefault), ComAliasName("UCCollaborationLib.SearchOptions")] SearchOptions _searchOptions, [In, Optional, DefaultParameterValue(30u)] uint _maxResults, [In, MarshalAs(UnmanagedType.IUnknown), Optional, IUnknownConstant] object _contactsAndGroupsCallback, [In, MarshalAs(UnmanagedType.Struct), Optional] object _state);
        /// <summary>
        /// Works on every group the contact is in rather than a single one. Like the other group
        /// changes, it finishes asynchronously through the returned operation.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020005)]
        public virtual extern AsynchronousOperation RemoveContactFromAllGroups([In, MarshalAs(UnmanagedType.Interface)] Contact _contact, [In, MarshalAs(UnmanagedType.IUnknown), Optional, IUnknownConstant] object _contactsAndGroupsCallback, [In, MarshalAs(UnmanagedType.Struct), Optional] object _state);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
        public virtual extern string GetSearchProviderID([In, ComAliasName("UCCollaborationLib.SearchProviders")] SearchProviders _provider);
        /// <summary>
        /// A custom group is created from a name alone. A distribution group, by contrast, must
        /// already exist as a DistributionGroup object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020007)]
        public virtual extern AsynchronousOperation AddCustomGroup([In, MarshalAs(UnmanagedType.BStr)] string _customGroupName, [In, MarshalAs(UnmanagedType.IUnknown), Optional, IUnknownConstant] object _contactsAndGroupsCallback, [In, MarshalAs(UnmanagedType.Struct), Optional] object _state);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020008)]
        public virtual extern AsynchronousOperation AddDistributionGroup([In, MarshalAs(UnmanagedType.Interface)] DistributionGroup _distributionGroup, [In, MarshalAs(UnmanagedType.IUnknown), Optional, IUnknownConstant] object _contactsAndGroupsCallback, [In, MarshalAs(UnmanagedType.Struct), Optional] object _state);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020009)]
        public virtual extern AsynchronousOperation RemoveGroup([In, MarshalAs(UnmanagedType.Interface)] Group _group, [In, MarshalAs(UnmanagedType.IUnknown), Optional, IUnknownConstant] object _contactsAndGroupsCallback, [In, MarshalAs(UnmanagedType.Struct), Optional] object _state);
        /// <summary>
        /// Takes no arguments, so it acts on the manager's subscriptions as a whole. Pair it with
        /// ResumeSubscriptions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000a)]
        public virtual extern void SuspendSubscriptions();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000b)]
        public virtual extern void ResumeSubscriptions();
        /// <summary>
        /// Returns a SearchFields value of the same type that Search accepts as _searchFields.
        /// </summary>
        [return: ComAliasName("UCCollaborationLib.SearchFields")]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000c)]
        public virtual extern SearchFields GetSearchFields();
        [return: ComAliasName("UCCollaborationLib.SearchProviderStatusType")]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000d)]
        public virtual extern SearchProviderStatusType GetSearchProviderStatus([In, ComAliasName("UCCollaborationLib.SearchProviders")] SearchProviders _provider);
        /// <summary>
        /// Takes the same kind of search text as Search but returns a string instead of starting an
        /// operation.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000e)]
        public virtual extern string GetExpertSearchQueryString([In, MarshalAs(UnmanagedType.BStr)] string _searchString);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000f)]
        public virtual extern Contact GetSelfContact();
        /// <summary>
        /// A tel URI counterpart to GetContactByUri, returning the Contact synchronously.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020010)]
        public virtual extern Contact GetContactByTel([In, MarshalAs(UnmanagedType.BStr)] string _telUri);

        public virtual extern event _IContactManagerEvents_OnGroupAddedEventHandler OnGroupAdded;
        public virtual extern event _IContactManagerEvents_OnGroupRemovedEventHandler OnGroupRemoved;
        public virtual extern event _IContactManagerEvents_OnSearchProviderStateChangedEventHandler OnSearchProviderStateChanged;
    }
}
