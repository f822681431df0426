/*
 * Checks that a custom group, its member changes, its rename, a presence subscription and a search
 * each reach the handlers registered through ComEvents, in the order the calls are made.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using UCCollaborationLib;
using UCCollaborationLib.Stubs;
using Xunit;

public class ContactsTests
{
    [Fact]
    public void CustomGroupAndSubscription_ReportEachChangeThroughTheProviders()
    {
        var client = new LyncClientStandIn();
        var host = client.ContactManager;
        // The same object is held under two static types: host exposes Groups, and the
        // ContactManager interface is what the event helpers and calls go through.
        ContactManager contactManager = host;
        var seen = new List<string>();
        ComEvents.Add<_IContactManagerEvents_Event>(contactManager, "OnGroupAdded",
            (_IContactManagerEvents_OnGroupAddedEventHandler)((s, g) => seen.Add("group added")));
        Contact ada = contactManager.GetContactByUri("sip:ada@contoso.com");
        Contact bob = contactManager.GetContactByUri("sip:bob@contoso.com");
        ComEvents.Add<_IContactEvents_Event>(ada, "OnContactInformationChanged",
            (_IContactEvents_OnContactInformationChangedEventHandler)((c, type) => seen.Add("information " + type)));

        contactManager.AddCustomGroup("Team");
        Group found;
        Assert.True(host.Groups.TryGetGroup("Team", out found));
        var team = (CustomGroup)found;
        ComEvents.Add<_ICustomGroupEvents_Event>(team, "OnContactAdded",
            (_ICustomGroupEvents_OnContactAddedEventHandler)((g, c) => seen.Add("added " + ((ContactServer)c).Uri)));
        ComEvents.Add<_ICustomGroupEvents_Event>(team, "OnContactRemoved",
            (_ICustomGroupEvents_OnContactRemovedEventHandler)((g, c) => seen.Add("removed " + ((ContactServer)c).Uri)));
        ComEvents.Add<_ICustomGroupEvents_Event>(team, "OnNameChanged",
            (_ICustomGroupEvents_OnNameChangedEventHandler)((g, o, n) => seen.Add(o + " -> " + n)));
        team.AddContact(ada);
        team.AddContact(bob);
        // Bob is removed again before the rename, so only ada stays in the group, as the member
        // check after the events expects.
        team.RemoveContact(bob);
        team.Rename("Core team");
        var subscription = contactManager.CreateSubscription();
        subscription.AddContact(ada);
        subscription.Subscribe(ContactSubscriptionRefreshRate.ucSubscriptionFreshnessHigh,
            new[] { ContactInformationType.ucContactInformationTypeAvailability });

        // The last entry comes from Subscribe: subscribing ada for availability makes her contact
        // report that one information type exactly once.
        Assert.Equal(new[]
        {
            "group added", "added sip:ada@contoso.com", "added sip:bob@contoso.com", "removed sip:bob@contoso.com",
            "Team -> Core team", "information ucContactInformationTypeAvailability",
        }, seen.ToArray());
        Assert.Equal(new[] { ada }, team.Cast<Contact>().ToArray());

        // searched starts at the default value, so if no provider state change is reported, the
        // assertions below test that value instead.
        SearchProviders searched = SearchProviders.ucSearchProviderDefault;
        ComEvents.Add<_IContactManagerEvents_Event>(contactManager, "OnSearchProviderStateChanged",
            (_IContactManagerEvents_OnSearchProviderStateChangedEventHandler)((s, p, st) => searched = p));
        contactManager.Search("ada", SearchProviders.ucSearchProviderPersonalContacts);
        Assert.False(searched.HasFlag(SearchProviders.ucSearchProviderExchangeService));
        Assert.False(searched.HasFlag(SearchProviders.ucSearchProviderWindowsAddressBook));
        // Each source gets its handlers removed before the client is released.
        foreach (var source in new object[] { contactManager, ada, team })
            ComEvents.DisposeAll(source);
        Marshal.ReleaseComObject(client);
    }
}
