/*
 * Stand-in for the client's COM server: the contact manager, contacts, groups and subscriptions.
 * State is kept in memory; each change fires the matching _IXxxEvents method on the object's
 * connection point. The host hands these objects out itself, so the events that their coclass
 * interfaces declare bind through ComEvents, as the runtime binds them on a COM object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace UCCollaborationLib.Stubs
{
    public sealed class ContactServer : ConnectionPointContainer, Contact
    {
        readonly Dictionary<ContactInformationType, string> information = new Dictionary<ContactInformationType, string>();

        internal ContactServer(string uri) : base(typeof(_IContactEvents)) { Uri = uri; }

        public string Uri { get; private set; }
        public IReadOnlyDictionary<ContactInformationType, string> Information { get { return information; } }

        /// <summary>The directory gives the contact a new address.</summary>
        public void ChangeUri(string newUri)
        {
            var oldUri = Uri;
            Uri = newUri;
            Fire<_IContactEvents>(sink => sink.OnUriChanged(this, oldUri, newUri));
        }

        /// <summary>Presence or directory data for one item of the contact arrives.</summary>
        public void UpdateInformation(ContactInformationType type, string value)
        {
            information[type] = value;
            Fire<_IContactEvents>(sink => sink.OnContactInformationChanged(this, type));
        }

        public event _IContactEvents_OnContactInformationChangedEventHandler OnContactInformationChanged { add { ComEvents.Add<_IContactEvents_Event>(this, nameof(OnContactInformationChanged), value); } remove { ComEvents.Remove<_IContactEvents_Event>(this, nameof(OnContactInformationChanged), value); } }
        public event _IContactEvents_OnSettingChangedEventHandler OnSettingChanged { add { ComEvents.Add<_IContactEvents_Event>(this, nameof(OnSettingChanged), value); } remove { ComEvents.Remove<_IContactEvents_Event>(this, nameof(OnSettingChanged), value); } }
        public event _IContactEvents_OnUriChangedEventHandler OnUriChanged { add { ComEvents.Add<_IContactEvents_Event>(this, nameof(OnUriChanged), value); } remove { ComEvents.Remove<_IContactEvents_Event>(this, nameof(OnUriChanged), value); } }
    }

    public sealed class ContactManagerServer : ConnectionPointContainer, ContactManager
    {
        readonly Dictionary<string, ContactServer> contacts = new Dictionary<string, ContactServer>(StringComparer.OrdinalIgnoreCase);
        readonly GroupCollectionServer groups = new GroupCollectionServer();

        internal ContactManagerServer() : base(typeof(_IContactManagerEvents))
        {
            groups.Add(new FavoriteContactsServer());
            groups.Add(new FrequentContactsServer());
            groups.Add(new RecentContactsServer());
        }

        /// <summary>The groups of the signed-in user, as the host hands them out.</summary>
        public GroupCollection Groups { get { return groups; } }
        /// <summary>Contacts that the last search found.</summary>
        public Contact[] SearchResults { get; private set; } = new Contact[0];

        public Contact GetContactByUri(string _contactUri)
        {
            if (string.IsNullOrEmpty(_contactUri) || !_contactUri.Contains(":"))
                throw new COMException("Not a contact URI: " + _contactUri, HResults.E_INVALIDARG);
            ContactServer contact;
            if (!contacts.TryGetValue(_contactUri, out contact))
                contacts.Add(_contactUri, contact = new ContactServer(_contactUri));
            return contact;
        }

        /// <summary>
        /// Only the search string and _maxResults are used: the string is matched
        /// case-insensitively as a part of the URIs of contacts already created by GetContactByUri.
        /// The fields, options, callback and state are ignored, and both provider state events fire
        /// before the call returns. The real asynchronous search reports its result through the
        /// callback.
        /// </summary>
        public AsynchronousOperation Search(string _searchString, SearchProviders _providers, SearchFields _searchFields, SearchOptions _searchOptions, uint _maxResults, object _contactsAndGroupsCallback, object _state)
        {
            Fire<_IContactManagerEvents>(sink => sink.OnSearchProviderStateChanged(this, _providers, SearchProviderStatusType.ucProviderStatusSyncInProgress));
            SearchResults = contacts.Values.Where(c => c.Uri.IndexOf(_searchString, StringComparison.OrdinalIgnoreCase) >= 0)
                .Take((int)_maxResults).ToArray<Contact>();
            Fire<_IContactManagerEvents>(sink => sink.OnSearchProviderStateChanged(this, _providers, SearchProviderStatusType.ucProviderStatusSyncSucceeded));
            return new Operation();
        }

        /// <summary>
        /// In this stub the group is added and OnGroupAdded fires before the call returns, and the
        /// callback and state are ignored. The real call is asynchronous and completes through the
        /// callback.
        /// </summary>
        public AsynchronousOperation AddCustomGroup(string _customGroupName, object _contactsAndGroupsCallback, object _state)
        {
            Group existing;
            if (string.IsNullOrEmpty(_customGroupName) || groups.TryGetGroup(_customGroupName, out existing))
                throw new COMException("A group needs a new name: " + _customGroupName, HResults.E_INVALIDARG);
            AddGroup(new CustomGroupServer(_customGroupName));
            return new Operation();
        }

        public AsynchronousOperation AddDistributionGroup(DistributionGroup _distributionGroup, object _contactsAndGroupsCallback, object _state)
        {
            if (groups.IndexOf((Group)_distributionGroup) >= 0)
                throw new COMException("The group is already listed.", HResults.E_INVALIDARG);
            AddGroup((Group)_distributionGroup);
            return new Operation();
        }

        public AsynchronousOperation RemoveGroup(Group _group, object _contactsAndGroupsCallback, object _state)
        {
            if (!(_group is CustomGroup || _group is DistributionGroup) || !groups.Remove(_group))
                throw new COMException("Only a listed custom or distribution group can be removed.", HResults.E_INVALIDARG);
            Fire<_IContactManagerEvents>(sink => sink.OnGroupRemoved(this, _group));
            return new Operation();
        }

        public ContactSubscription CreateSubscription() { return new SubscriptionServer(this); }

        /// <summary>A distribution group of the directory, as a search would find it.</summary>
        public DistributionGroup CreateDistributionGroup(string name, string description, IEnumerable<string> memberUris, params DistributionGroup[] nestedGroups)
        {
            return new DistributionGroupServer(name, description, memberUris.Select(GetContactByUri), nestedGroups);
        }

        void AddGroup(Group group)
        {
            groups.Add(group);
            Fire<_IContactManagerEvents>(sink => sink.OnGroupAdded(this, group));
        }

        /// <summary>
        /// Each of these members throws NotImplementedException in this stub, whereas the real
        /// UCCollaborationLib contact manager carries out these calls.
        /// </summary>
        public AsynchronousOperation Lookup(string _lookupString, object _contactsAndGroupsCallback, object _state) { throw new NotImplementedException(); }
        public AsynchronousOperation RemoveContactFromAllGroups(Contact _contact, object _contactsAndGroupsCallback, object _state) { throw new NotImplementedException(); }
        public string GetSearchProviderID(SearchProviders _provider) { throw new NotImplementedException(); }
        public void SuspendSubscriptions() { throw new NotImplementedException(); }
        public void ResumeSubscriptions() { throw new NotImplementedException(); }
        public SearchFields GetSearchFields() { throw new NotImplementedException(); }
        public SearchProviderStatusType GetSearchProviderStatus(SearchProviders _provider) { throw new NotImplementedException(); }
        public string GetExpertSearchQueryString(string _searchString) { throw new NotImplementedException(); }
        public Contact GetSelfContact() { throw new NotImplementedException(); }
        public Contact GetContactByTel(string _telUri) { throw new NotImplementedException(); }

        public event _IContactManagerEvents_OnGroupAddedEventHandler OnGroupAdded { add { ComEvents.Add<_IContactManagerEvents_Event>(this, nameof(OnGroupAdded), value); } remove { ComEvents.Remove<_IContactManagerEvents_Event>(this, nameof(OnGroupAdded), value); } }
        public event _IContactManagerEvents_OnGroupRemovedEventHandler OnGroupRemoved { add { ComEvents.Add<_IContactManagerEvents_Event>(this, nameof(OnGroupRemoved), value); } remove { ComEvents.Remove<_IContactManagerEvents_Event>(this, nameof(OnGroupRemoved), value); } }
        public event _IContactManagerEvents_OnSearchProviderStateChangedEventHandler OnSearchProviderStateChanged { add { ComEvents.Add<_IContactManagerEvents_Event>(this, nameof(OnSearchProviderStateChanged), value); } remove { ComEvents.Remove<_IContactManagerEvents_Event>(this, nameof(OnSearchProviderStateChanged), value); } }
    }

    public sealed class GroupCollectionServer : GroupCollection
    {
        readonly List<Group> groups = new List<Group>();

        internal void Add(Group group) { groups.Add(group); }
        internal bool Remove(Group group) { return groups.Remove(group); }

        public IEnumerator GetEnumerator() { return groups.ToList().GetEnumerator(); }

        public bool TryGetGroup(string _groupName, out Group _value)
        {
            _value = groups.FirstOrDefault(g => string.Equals(((GroupServer)g).Name, _groupName, StringComparison.OrdinalIgnoreCase));
            return _value != null;
        }

        public GroupCollection GetGroupsByType(GroupType _groupType)
        {
            var found = new GroupCollectionServer();
            found.groups.AddRange(groups.Where(g => ((GroupServer)g).Type == _groupType));
            return found;
        }

        public int IndexOf(Group _group) { return groups.IndexOf(_group); }
    }

    /// <summary>The members and rules that every kind of group shares.</summary>
    public abstract class GroupServer : ConnectionPointContainer, Group
    {
        protected readonly List<Contact> members = new List<Contact>();

        protected GroupServer(string name, GroupType type, Type sourceInterface) : base(sourceInterface)
        {
            Name = name;
            Type = type;
        }

        public string Name { get; protected set; }
        public GroupType Type { get; }

        public IEnumerator GetEnumerator() { return members.ToList().GetEnumerator(); }

        public bool TryGetContact(string _uri, out Contact _value)
        {
            _value = members.FirstOrDefault(c => string.Equals(((ContactServer)c).Uri, _uri, StringComparison.OrdinalIgnoreCase));
            return _value != null;
        }

        public virtual bool CanInvoke(GroupAction _action, Contact _contact = null)
        {
            switch (_action)
            {
                case GroupAction.ucGroupActionAddContact: return _contact == null || !members.Contains(_contact);
                case GroupAction.ucGroupActionRemoveContact: return _contact == null || members.Contains(_contact);
                default: return false;
            }
        }

        /// <summary>
        /// In this stub the contact is added and its event fires before the call returns, and the
        /// callback and state are ignored. The real group operation completes asynchronously
        /// through the callback.
        /// </summary>
        public AsynchronousOperation AddContact(Contact _contact, object _groupCallback, object _state)
        {
            Check(GroupAction.ucGroupActionAddContact, _contact);
            Insert(_contact);
            return new Operation();
        }

        public AsynchronousOperation RemoveContact(Contact pContact, object _groupCallback, object _state)
        {
            Check(GroupAction.ucGroupActionRemoveContact, pContact);
            members.Remove(pContact);
            RaiseContactRemoved(pContact);
            return new Operation();
        }

        protected void Check(GroupAction action, Contact contact)
        {
            if (!CanInvoke(action, contact))
                throw new COMException(action + " is not allowed on " + Name + ".", HResults.E_ACCESSDENIED);
        }

        protected virtual void Insert(Contact contact)
        {
            members.Add(contact);
            RaiseContactAdded(contact);
        }

        protected void ChangeName(string newName)
        {
            var oldName = Name;
            Name = newName;
            RaiseNameChanged(oldName, newName);
        }

        protected abstract void RaiseContactAdded(Contact contact);
        protected abstract void RaiseContactRemoved(Contact contact);
        protected abstract void RaiseNameChanged(string oldName, string newName);
    }

    public sealed class CustomGroupServer : GroupServer, CustomGroup
    {
        internal CustomGroupServer(string name) : base(name, GroupType.ucGroupTypeCustomGroup, typeof(_ICustomGroupEvents)) { }

        public override bool CanInvoke(GroupAction _action, Contact _contact = null)
        {
            return _action == GroupAction.ucGroupActionRename || _action == GroupAction.ucGroupActionDelete || base.CanInvoke(_action, _contact);
        }

        public AsynchronousOperation Rename(string _newName, object _groupCallback, object _state)
        {
            Check(GroupAction.ucGroupActionRename, null);
            ChangeName(_newName);
            return new Operation();
        }

        protected override void RaiseContactAdded(Contact contact) { Fire<_ICustomGroupEvents>(sink => sink.OnContactAdded(this, contact)); }
        protected override void RaiseContactRemoved(Contact contact) { Fire<_ICustomGroupEvents>(sink => sink.OnContactRemoved(this, contact)); }
        protected override void RaiseNameChanged(string oldName, string newName) { Fire<_ICustomGroupEvents>(sink => sink.OnNameChanged(this, oldName, newName)); }

        public event _ICustomGroupEvents_OnNameChangedEventHandler OnNameChanged { add { ComEvents.Add<_ICustomGroupEvents_Event>(this, nameof(OnNameChanged), value); } remove { ComEvents.Remove<_ICustomGroupEvents_Event>(this, nameof(OnNameChanged), value); } }
        public event _ICustomGroupEvents_OnContactAddedEventHandler OnContactAdded { add { ComEvents.Add<_ICustomGroupEvents_Event>(this, nameof(OnContactAdded), value); } remove { ComEvents.Remove<_ICustomGroupEvents_Event>(this, nameof(OnContactAdded), value); } }
        public event _ICustomGroupEvents_OnContactRemovedEventHandler OnContactRemoved { add { ComEvents.Add<_ICustomGroupEvents_Event>(this, nameof(OnContactRemoved), value); } remove { ComEvents.Remove<_ICustomGroupEvents_Event>(this, nameof(OnContactRemoved), value); } }
    }

    /// <summary>
    /// A directory group: its members and nested groups arrive when it is expanded, and users
    /// cannot add or remove members.
    /// </summary>
    public sealed class DistributionGroupServer : GroupServer, DistributionGroup
    {
        readonly Contact[] directoryMembers;
        readonly DistributionGroup[] nestedGroups;
        bool expanded;

        internal DistributionGroupServer(string name, string description, IEnumerable<Contact> members, DistributionGroup[] nestedGroups)
            : base(name, GroupType.ucGroupTypeDistributionGroup, typeof(_IDistributionGroupEvents))
        {
            Description = description;
            directoryMembers = members.ToArray();
            this.nestedGroups = nestedGroups;
        }

        public string Description { get; }

        public override bool CanInvoke(GroupAction _action, Contact _contact = null) { return false; }

        public AsynchronousOperation Expand(object _groupCallback, object _state)
        {
            if (!expanded)
            {
                expanded = true;
                Fire<_IDistributionGroupEvents>(sink => sink.OnExpansionStateChanged(this, true));
                Fire<_IDistributionGroupEvents>(sink => sink.OnDescriptionChanged(this, Description));
                foreach (var contact in directoryMembers)
                    base.Insert(contact);
                foreach (var nested in nestedGroups)
                    Fire<_IDistributionGroupEvents>(sink => sink.OnNestedGroupAdded(this, (Group)nested));
            }
            return new Operation();
        }

        /// <summary>
        /// Both throw NotImplementedException in this stub, whereas the real distribution group
        /// carries out these calls.
        /// </summary>
        public AsynchronousOperation GetAllMembers(object _groupCallback, object _state) { throw new NotImplementedException(); }
        public AsynchronousOperation GetOwner(object _groupCallback, object _state) { throw new NotImplementedException(); }

        protected override void RaiseContactAdded(Contact contact) { Fire<_IDistributionGroupEvents>(sink => sink.OnContactAdded(this, contact)); }
        protected override void RaiseContactRemoved(Contact contact) { Fire<_IDistributionGroupEvents>(sink => sink.OnContactRemoved(this, contact)); }
        protected override void RaiseNameChanged(string oldName, string newName) { Fire<_IDistributionGroupEvents>(sink => sink.OnNameChanged(this, oldName, newName)); }

        public event _IDistributionGroupEvents_OnNameChangedEventHandler OnNameChanged { add { ComEvents.Add<_IDistributionGroupEvents_Event>(this, nameof(OnNameChanged), value); } remove { ComEvents.Remove<_IDistributionGroupEvents_Event>(this, nameof(OnNameChanged), value); } }
        public event _IDistributionGroupEvents_OnContactAddedEventHandler OnContactAdded { add { ComEvents.Add<_IDistributionGroupEvents_Event>(this, nameof(OnContactAdded), value); } remove { ComEvents.Remove<_IDistributionGroupEvents_Event>(this, nameof(OnContactAdded), value); } }
        public event _IDistributionGroupEvents_OnContactRemovedEventHandler OnContactRemoved { add { ComEvents.Add<_IDistributionGroupEvents_Event>(this, nameof(OnContactRemoved), value); } remove { ComEvents.Remove<_IDistributionGroupEvents_Event>(this, nameof(OnContactRemoved), value); } }
        public event _IDistributionGroupEvents_OnExpansionStateChangedEventHandler OnExpansionStateChanged { add { ComEvents.Add<_IDistributionGroupEvents_Event>(this, nameof(OnExpansionStateChanged), value); } remove { ComEvents.Remove<_IDistributionGroupEvents_Event>(this, nameof(OnExpansionStateChanged), value); } }
        public event _IDistributionGroupEvents_OnNestedGroupAddedEventHandler OnNestedGroupAdded { add { ComEvents.Add<_IDistributionGroupEvents_Event>(this, nameof(OnNestedGroupAdded), value); } remove { ComEvents.Remove<_IDistributionGroupEvents_Event>(this, nameof(OnNestedGroupAdded), value); } }
        public event _IDistributionGroupEvents_OnNestedGroupRemovedEventHandler OnNestedGroupRemoved { add { ComEvents.Add<_IDistributionGroupEvents_Event>(this, nameof(OnNestedGroupRemoved), value); } remove { ComEvents.Remove<_IDistributionGroupEvents_Event>(this, nameof(OnNestedGroupRemoved), value); } }
        public event _IDistributionGroupEvents_OnDescriptionChangedEventHandler OnDescriptionChanged { add { ComEvents.Add<_IDistributionGroupEvents_Event>(this, nameof(OnDescriptionChanged), value); } remove { ComEvents.Remove<_IDistributionGroupEvents_Event>(this, nameof(OnDescriptionChanged), value); } }
    }

    public sealed class RecentContactsServer : GroupServer, RecentContacts
    {
        internal RecentContactsServer() : base("Recent Contacts", GroupType.ucGroupTypeRecentContacts, typeof(_IRecentContactsEvents)) { }

        public Contact GetValueAt(int _index) { return members[_index]; }

        protected override void RaiseContactAdded(Contact contact) { Fire<_IRecentContactsEvents>(sink => sink.OnContactAdded(this, contact)); }
        protected override void RaiseContactRemoved(Contact contact) { Fire<_IRecentContactsEvents>(sink => sink.OnContactRemoved(this, contact)); }
        protected override void RaiseNameChanged(string oldName, string newName) { Fire<_IRecentContactsEvents>(sink => sink.OnNameChanged(this, oldName, newName)); }

        public event _IRecentContactsEvents_OnNameChangedEventHandler OnNameChanged { add { ComEvents.Add<_IRecentContactsEvents_Event>(this, nameof(OnNameChanged), value); } remove { ComEvents.Remove<_IRecentContactsEvents_Event>(this, nameof(OnNameChanged), value); } }
        public event _IRecentContactsEvents_OnContactAddedEventHandler OnContactAdded { add { ComEvents.Add<_IRecentContactsEvents_Event>(this, nameof(OnContactAdded), value); } remove { ComEvents.Remove<_IRecentContactsEvents_Event>(this, nameof(OnContactAdded), value); } }
        public event _IRecentContactsEvents_OnContactRemovedEventHandler OnContactRemoved { add { ComEvents.Add<_IRecentContactsEvents_Event>(this, nameof(OnContactRemoved), value); } remove { ComEvents.Remove<_IRecentContactsEvents_Event>(this, nameof(OnContactRemoved), value); } }
    }

    /// <summary>The most frequent contact comes first: each one added goes to the top.</summary>
    public sealed class FrequentContactsServer : GroupServer, IFrequentContacts
    {
        internal FrequentContactsServer() : base("Frequent Contacts", GroupType.ucGroupTypeFrequentContacts, typeof(_IFrequentContactsEvents)) { }

        public Contact GetValueAt(int _index) { return members[_index]; }

        protected override void Insert(Contact contact)
        {
            members.Insert(0, contact);
            RaiseContactAdded(contact);
            for (int position = 1; position < members.Count; position++)
            {
                var moved = members[position];
                int newPosition = position;
                Fire<_IFrequentContactsEvents>(sink => sink.OnContactPositionChanged(this, moved, newPosition - 1, newPosition));
            }
        }

        protected override void RaiseContactAdded(Contact contact) { Fire<_IFrequentContactsEvents>(sink => sink.OnContactAdded(this, contact)); }
        protected override void RaiseContactRemoved(Contact contact) { Fire<_IFrequentContactsEvents>(sink => sink.OnContactRemoved(this, contact)); }
        protected override void RaiseNameChanged(string oldName, string newName) { Fire<_IFrequentContactsEvents>(sink => sink.OnNameChanged(this, oldName, newName)); }
    }

    public sealed class FavoriteContactsServer : GroupServer, IFavoriteContacts
    {
        internal FavoriteContactsServer() : base("Favorites", GroupType.ucGroupTypeFavoriteContacts, typeof(_IFavoriteContactsEvents)) { }

        protected override void RaiseContactAdded(Contact contact) { Fire<_IFavoriteContactsEvents>(sink => sink.OnContactAdded(this, contact)); }
        protected override void RaiseContactRemoved(Contact contact) { Fire<_IFavoriteContactsEvents>(sink => sink.OnContactRemoved(this, contact)); }
        protected override void RaiseNameChanged(string oldName, string newName) { Fire<_IFavoriteContactsEvents>(sink => sink.OnNameChanged(this, oldName, newName)); }
    }

    /// <summary>Subscribing fetches the requested information of each contact.</summary>
    public sealed class SubscriptionServer : ContactSubscription
    {
        readonly ContactManagerServer manager;
        readonly List<Contact> contacts = new List<Contact>();

        internal SubscriptionServer(ContactManagerServer manager) { this.manager = manager; }

        public bool IsSubscribed { get; private set; }

        public void AddContact(Contact _contact) { if (!contacts.Contains(_contact)) contacts.Add(_contact); }
        public void AddContacts(Contact[] _contacts) { foreach (var contact in _contacts) AddContact(contact); }
        public void AddContactByUri(string _contactUri) { AddContact(manager.GetContactByUri(_contactUri)); }
        public void RemoveContact(Contact _contact) { contacts.Remove(_contact); }

        /// <summary>
        /// The refresh rate is ignored. Every requested type other than the URI is set to null
        /// rather than fetched, and each pair fires OnContactInformationChanged at once. For
        /// example, two contacts and three types give six events. The real subscription fills in
        /// presence and directory data as it arrives.
        /// </summary>
        public void Subscribe(ContactSubscriptionRefreshRate _subscriptionFreshness, ContactInformationType[] _contactInformationTypes)
        {
            IsSubscribed = true;
            foreach (ContactServer contact in contacts)
                foreach (var type in _contactInformationTypes)
                    contact.UpdateInformation(type, type == ContactInformationType.ucContactInformationTypeUri ? contact.Uri : null);
        }

        public void Unsubscribe() { IsSubscribed = false; }
    }
}
