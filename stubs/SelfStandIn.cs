/*
 * Stand-in for the client's COM server: the signed-in user's self object with its phones,
 * published presence, custom availability states and access permissions. State is kept in memory;
 * phone changes fire _ISelfEvents, access changes fire _IAccessPermissionEvents, and published
 * presence reaches the user's own contact, which fires _IContactEvents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace UCCollaborationLib.Stubs
{
    /// <summary>
    /// Keeps the signed-in user's phones in a dictionary keyed by endpoint type, and every access
    /// entry in one dictionary keyed by scope and id that all AccessPermissionServer objects of the
    /// same SelfServer share. The constructor makes one permission per AccessLevel except
    /// ucAccessLevelDefault. PublishContactInformation maps each publishable type to a
    /// ContactInformationType and writes its value, as a string, onto the contact found for the
    /// client's UserUri. GetAccessEntry gives an entry that holds no permission. SetPermission then
    /// clears any old permission, which fires that permission's removed event, before it fires
    /// added on the new one.
    /// </summary>
    public sealed class SelfServer : ConnectionPointContainer, Self
    {
        readonly LyncClientServer client;
        readonly Dictionary<ContactEndpointType, PhoneServer> phones = new Dictionary<ContactEndpointType, PhoneServer>();
        internal readonly Dictionary<Tuple<AccessEntryScope, string>, AccessEntryServer> accessEntries = new Dictionary<Tuple<AccessEntryScope, string>, AccessEntryServer>();

        internal SelfServer(LyncClientServer client) : base(typeof(_ISelfEvents))
        {
            this.client = client;
            Permissions = Enum.GetValues(typeof(AccessLevel)).Cast<AccessLevel>().Where(level => level != AccessLevel.ucAccessLevelDefault)
                .ToDictionary(level => level, level => new AccessPermissionServer(this, level));
        }

        public IReadOnlyDictionary<ContactEndpointType, PhoneServer> Phones { get { return phones; } }
        /// <summary>The states that the user's administrator defined beside the built-in ones.</summary>
        public List<CustomAvailabilityStateServer> CustomAvailabilityStates { get; } = new List<CustomAvailabilityStateServer>();
        /// <summary>The user's access permission of each level.</summary>
        public IReadOnlyDictionary<AccessLevel, AccessPermissionServer> Permissions { get; }

        /// <summary>Publishes each item on the user's own contact.</summary>
        public AsynchronousOperation PublishContactInformation(PublishableContactInformationType[] _publishablePresenceItemTypes, object[] _publishablePresenceItemValues, object _selfCallback, object _state)
        {
            if (client.State != ClientState.ucClientStateSignedIn)
                throw new COMException("Only a signed-in user publishes.", HResults.E_UNEXPECTED);
            if (_publishablePresenceItemTypes == null || _publishablePresenceItemValues == null || _publishablePresenceItemTypes.Length != _publishablePresenceItemValues.Length)
                throw new COMException("One value is needed per item type.", HResults.E_INVALIDARG);
            var contact = (ContactServer)client.ContactManager.GetContactByUri(client.UserUri);
            for (int i = 0; i < _publishablePresenceItemTypes.Length; i++)
                contact.UpdateInformation(InformationOf(_publishablePresenceItemTypes[i]), Convert.ToString(_publishablePresenceItemValues[i]));
            return new Operation();
        }

        static ContactInformationType InformationOf(PublishableContactInformationType type)
        {
            switch (type)
            {
                case PublishableContactInformationType.ucPublishableContactInformationTypeAvailability: return ContactInformationType.ucContactInformationTypeAvailability;
                case PublishableContactInformationType.ucPublishableContactInformationTypePersonalNote: return ContactInformationType.ucContactInformationTypePersonalNote;
                case PublishableContactInformationType.ucPublishableContactInformationTypeActivityId: return ContactInformationType.ucContactInformationTypeActivity;
                default: throw new COMException(type + " can't be published here.", HResults.E_INVALIDARG);
            }
        }

        public Phone CreatePhone(ContactEndpointType _phoneType, string _phoneUri, bool _toBePublished = false)
        {
            if (string.IsNullOrEmpty(_phoneUri) || !_phoneUri.StartsWith("tel:", StringComparison.OrdinalIgnoreCase))
                throw new COMException("Not a phone URI: " + _phoneUri, HResults.E_INVALIDARG);
            return new PhoneServer(_phoneType, _phoneUri, _toBePublished);
        }

        /// <summary>The work phone comes from the directory; the user sets the others.</summary>
        public bool CanSetPhone(ContactEndpointType _phoneType) { return _phoneType != ContactEndpointType.ucContactEndpointTypeWorkPhone; }

        public AsynchronousOperation SetPhone(ContactEndpointType _phoneType, string _phoneUri, bool _toBePublished, object _selfCallback, object _state)
        {
            if (!CanSetPhone(_phoneType))
                throw new COMException(_phoneType + " can't be set.", HResults.E_ACCESSDENIED);
            phones[_phoneType] = (PhoneServer)CreatePhone(_phoneType, _phoneUri, _toBePublished);
            Fire<_ISelfEvents>(sink => sink.OnPhonesChanged(this));
            return new Operation();
        }

        public AsynchronousOperation RemovePhone(ContactEndpointType _phoneType, object _selfCallback, object _state)
        {
            if (!phones.Remove(_phoneType))
                throw new COMException("No " + _phoneType + " to remove.", HResults.E_INVALIDARG);
            Fire<_ISelfEvents>(sink => sink.OnPhonesChanged(this));
            return new Operation();
        }

        public Phone GetPhone(ContactEndpointType _phoneType)
        {
            PhoneServer phone;
            return phones.TryGetValue(_phoneType, out phone) ? phone : null;
        }

        /// <summary>The custom states of one locale; 0 asks for those of every locale.</summary>
        public CustomAvailabilityState[] GetPublishableCustomAvailabilityStates(int _localeId = 0)
        {
            return CustomAvailabilityStates.Where(state => _localeId == 0 || state.LocaleId == _localeId).ToArray<CustomAvailabilityState>();
        }

        public AsynchronousOperation SetPhones(Phone[] _phones, object _selfCallback, object _state) { throw new NotImplementedException(); }
        public object GetSettingInternal(SettingItemTypeInternal _settingItem) { throw new NotImplementedException(); }

        public event _ISelfEvents_OnPhonesChangedEventHandler OnPhonesChanged { add { ComEvents.Add<_ISelfEvents_Event>(this, nameof(OnPhonesChanged), value); } remove { ComEvents.Remove<_ISelfEvents_Event>(this, nameof(OnPhonesChanged), value); } }
        public event _ISelfEvents_OnResiliencyModeChangedEventHandler OnResiliencyModeChanged { add { ComEvents.Add<_ISelfEvents_Event>(this, nameof(OnResiliencyModeChanged), value); } remove { ComEvents.Remove<_ISelfEvents_Event>(this, nameof(OnResiliencyModeChanged), value); } }
    }

    public sealed class PhoneServer : Phone
    {
        internal PhoneServer(ContactEndpointType type, string uri, bool published)
        {
            Type = type;
            Uri = uri;
            Published = published;
        }

        public ContactEndpointType Type { get; }
        public string Uri { get; }
        public bool Published { get; }
    }

    public sealed class CustomAvailabilityStateServer : CustomAvailabilityState
    {
        public CustomAvailabilityStateServer(int availability, string name, int localeId)
        {
            Availability = availability;
            Name = name;
            LocaleId = localeId;
        }

        public int Availability { get; }
        public string Name { get; }
        public int LocaleId { get; }
    }

    /// <summary>One access level: the users, domains and others that the user grants it to.</summary>
    public sealed class AccessPermissionServer : ConnectionPointContainer, AccessPermission
    {
        readonly SelfServer self;

        internal AccessPermissionServer(SelfServer self, AccessLevel level) : base(typeof(_IAccessPermissionEvents))
        {
            this.self = self;
            Level = level;
        }

        public AccessLevel Level { get; }

        public bool TryGetValue(AccessEntryScope _scope, string _entryId, out AccessEntry _accessEntry)
        {
            AccessEntryServer entry;
            self.accessEntries.TryGetValue(Tuple.Create(_scope, _entryId), out entry);
            _accessEntry = entry != null && entry.Permission == this ? entry : null;
            return _accessEntry != null;
        }

        /// <summary>The entry of a scope and id, made on first use; it holds no permission until one is set.</summary>
        public void GetAccessEntry(AccessEntryScope _scope, string _entryId, out AccessEntry _accessEntry)
        {
            if (string.IsNullOrEmpty(_entryId))
                throw new COMException("An entry id is required.", HResults.E_INVALIDARG);
            var key = Tuple.Create(_scope, _entryId);
            AccessEntryServer entry;
            if (!self.accessEntries.TryGetValue(key, out entry))
                self.accessEntries.Add(key, entry = new AccessEntryServer(self, _scope, _entryId));
            _accessEntry = entry;
        }

        internal void RaiseAdded(AccessEntry entry) { Fire<_IAccessPermissionEvents>(sink => sink.OnAccessEntryAdded(this, entry)); }
        internal void RaiseRemoved(AccessEntry entry) { Fire<_IAccessPermissionEvents>(sink => sink.OnAccessEntryRemoved(this, entry)); }

        public event _IAccessPermissionEvents_OnAccessEntryAddedEventHandler OnAccessEntryAdded { add { ComEvents.Add<_IAccessPermissionEvents_Event>(this, nameof(OnAccessEntryAdded), value); } remove { ComEvents.Remove<_IAccessPermissionEvents_Event>(this, nameof(OnAccessEntryAdded), value); } }
        public event _IAccessPermissionEvents_OnAccessEntryRemovedEventHandler OnAccessEntryRemoved { add { ComEvents.Add<_IAccessPermissionEvents_Event>(this, nameof(OnAccessEntryRemoved), value); } remove { ComEvents.Remove<_IAccessPermissionEvents_Event>(this, nameof(OnAccessEntryRemoved), value); } }
    }

    public sealed class AccessEntryServer : AccessEntry
    {
        readonly SelfServer self;

        internal AccessEntryServer(SelfServer self, AccessEntryScope scope, string entryId)
        {
            this.self = self;
            Scope = scope;
            EntryId = entryId;
        }

        public AccessEntryScope Scope { get; }
        public string EntryId { get; }
        /// <summary>The permission that the entry is in, or null.</summary>
        public AccessPermissionServer Permission { get; private set; }

        public bool CanSetPermission(AccessPermission _permission)
        {
            return _permission != Permission && self.Permissions.Values.Contains(_permission);
        }

        public bool CanClearPermission() { return Permission != null; }

        /// <summary>Moves the entry out of its permission, if any, and into the given one.</summary>
        public void SetPermission(AccessPermission _permission)
        {
            if (!CanSetPermission(_permission))
                throw new COMException("Not another permission of this user.", HResults.E_INVALIDARG);
            if (Permission != null)
                ClearPermission();
            Permission = (AccessPermissionServer)_permission;
            Permission.RaiseAdded(this);
        }

        public void ClearPermission()
        {
            if (!CanClearPermission())
                throw new COMException("The entry holds no permission.", HResults.E_UNEXPECTED);
            var old = Permission;
            Permission = null;
            old.RaiseRemoved(this);
        }
    }
}
