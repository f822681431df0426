// Runs the library's jobs against the stand-in client server in stubs/, printing each result and
// each event that the library's event providers deliver.
using System;
using System.Runtime.InteropServices;
using UCCollaborationLib;
using UCCollaborationLib.Stubs;

static class Program
{
    static void Main()
    {
        ClientJob();
        var client = new LyncClientStandIn();
        client.Initialize("Example");
        client.SignIn("sip:ada@contoso.com", @"CONTOSO\ada", "secret");
        ContactsJob(client.ContactManager);
        client.Shutdown();
        Marshal.ReleaseComObject(client);
    }

    static void On<TEventInterface>(object source, string eventName, Delegate handler)
    {
        ComEvents.Add<TEventInterface>(source, eventName, handler);
    }

    static void ClientJob()
    {
        Console.WriteLine("== client");
        LyncClient client = new LyncClientStandIn();
        _ILyncClientEvents_OnStateChangedEventHandler stateChanged =
            (source, oldState, newState) => Console.WriteLine($"  event state changed: {oldState} -> {newState}");
        _ILyncClientEvents_OnCredentialRequestedEventHandler credentialRequested = (source, request) =>
        {
            Console.WriteLine("  event credential requested; submitting");
            request.Submit(@"CONTOSO\ada", "secret", false);
        };
        _ILyncClientEvents_OnSignInDelayedEventHandler signInDelayed =
            (source, code, message) => Console.WriteLine($"  event sign-in delayed: {code} {message}");
        _ILyncClientEvents_OnCapabilitiesChangedEventHandler capabilitiesChanged =
            (source, features) => Console.WriteLine($"  event capabilities changed: {features}");
        On<_ILyncClientEvents_Event>(client, "OnStateChanged", stateChanged);
        On<_ILyncClientEvents_Event>(client, "OnCredentialRequested", credentialRequested);
        On<_ILyncClientEvents_Event>(client, "OnSignInDelayed", signInDelayed);
        On<_ILyncClientEvents_Event>(client, "OnCapabilitiesChanged", capabilitiesChanged);

        Console.WriteLine("Initialize: " + (client.Initialize("Example") != null));
        Console.WriteLine("SignIn: " + (client.SignIn("sip:ada@contoso.com") != null));
        var registration = client.CreateApplicationRegistration("{6A2F2B43-1C1E-4C5B-9F44-5E3D2B8A7C10}", "Example");
        registration.AddRegistration();
        Console.WriteLine("AddRegistration: done");
        Console.WriteLine("SignOut: " + (client.SignOut() != null));

        _ILyncClientEvents_OnNotificationReceivedEventHandler neverAdded = (source, notification) => { };
        ComEvents.Remove<_ILyncClientEvents_Event>(client, "OnNotificationReceived", neverAdded);
        Console.WriteLine("removed a handler that was never added");
        ComEvents.Remove<_ILyncClientEvents_Event>(client, "OnCredentialRequested", credentialRequested);
        ComEvents.Remove<_ILyncClientEvents_Event>(client, "OnSignInDelayed", signInDelayed);
        ComEvents.Remove<_ILyncClientEvents_Event>(client, "OnCapabilitiesChanged", capabilitiesChanged);
        Console.WriteLine("Shutdown: " + (client.Shutdown() != null));
        ComEvents.Remove<_ILyncClientEvents_Event>(client, "OnStateChanged", stateChanged);
        Console.WriteLine("removed the last handler");
        Marshal.ReleaseComObject(client);
    }

    static string Uri(object contact) { return ((ContactServer)contact).Uri; }
    static string Name(object group) { return ((GroupServer)group).Name; }

    static void ContactsJob(ContactManagerServer host)
    {
        Console.WriteLine("== contacts and groups");
        ContactManager contactManager = host;
        On<_IContactManagerEvents_Event>(contactManager, "OnGroupAdded", (_IContactManagerEvents_OnGroupAddedEventHandler)((s, g) => Console.WriteLine($"  event group added: {Name(g)}")));
        On<_IContactManagerEvents_Event>(contactManager, "OnGroupRemoved", (_IContactManagerEvents_OnGroupRemovedEventHandler)((s, g) => Console.WriteLine($"  event group removed: {Name(g)}")));
        On<_IContactManagerEvents_Event>(contactManager, "OnSearchProviderStateChanged", (_IContactManagerEvents_OnSearchProviderStateChangedEventHandler)((s, p, st) => Console.WriteLine($"  event search provider {p}: {st}")));

        Contact ada = contactManager.GetContactByUri("sip:ada@contoso.com");
        Contact bob = contactManager.GetContactByUri("sip:bob@contoso.com");
        Console.WriteLine($"GetContactByUri: {Uri(ada)}, {Uri(bob)}");
        contactManager.Search("bob");
        Console.WriteLine("Search bob: " + string.Join(", ", Array.ConvertAll(host.SearchResults, Uri)));

        On<_IContactEvents_Event>(ada, "OnContactInformationChanged", (_IContactEvents_OnContactInformationChangedEventHandler)((c, type) => Console.WriteLine($"  event {Uri(c)} information changed: {type}")));
        On<_IContactEvents_Event>(ada, "OnUriChanged", (_IContactEvents_OnUriChangedEventHandler)((c, o, n) => Console.WriteLine($"  event contact URI changed: {o} -> {n}")));
        ContactSubscription subscription = contactManager.CreateSubscription();
        subscription.AddContact(ada);
        subscription.Subscribe(ContactSubscriptionRefreshRate.ucSubscriptionFreshnessHigh,
            new[] { ContactInformationType.ucContactInformationTypeAvailability, ContactInformationType.ucContactInformationTypeDisplayName });
        Console.WriteLine("Subscribe: done");

        contactManager.AddCustomGroup("Team");
        Group found;
        Console.WriteLine("TryGetGroup Team: " + host.Groups.TryGetGroup("Team", out found));
        var team = (CustomGroup)found;
        On<_ICustomGroupEvents_Event>(team, "OnContactAdded", (_ICustomGroupEvents_OnContactAddedEventHandler)((g, c) => Console.WriteLine($"  event {Name(g)} contact added: {Uri(c)}")));
        On<_ICustomGroupEvents_Event>(team, "OnContactRemoved", (_ICustomGroupEvents_OnContactRemovedEventHandler)((g, c) => Console.WriteLine($"  event {Name(g)} contact removed: {Uri(c)}")));
        On<_ICustomGroupEvents_Event>(team, "OnNameChanged", (_ICustomGroupEvents_OnNameChangedEventHandler)((g, o, n) => Console.WriteLine($"  event group renamed: {o} -> {n}")));
        team.AddContact(ada);
        team.AddContact(bob);
        Console.WriteLine("CanInvoke add ada again: " + team.CanInvoke(GroupAction.ucGroupActionAddContact, ada));
        team.RemoveContact(bob);
        team.Rename("Core team");
        Contact member;
        Console.WriteLine("TryGetContact ada: " + team.TryGetContact("sip:ada@contoso.com", out member));
        foreach (Contact contact in team)
            Console.WriteLine("  member: " + Uri(contact));

        var nested = host.CreateDistributionGroup("Research", "Research staff", new[] { "sip:carol@contoso.com" });
        var engineering = host.CreateDistributionGroup("Engineering", "All engineers", new[] { "sip:ada@contoso.com", "sip:dan@contoso.com" }, nested);
        On<_IDistributionGroupEvents_Event>(engineering, "OnExpansionStateChanged", (_IDistributionGroupEvents_OnExpansionStateChangedEventHandler)((g, e) => Console.WriteLine($"  event {Name(g)} expanded: {e}")));
        On<_IDistributionGroupEvents_Event>(engineering, "OnContactAdded", (_IDistributionGroupEvents_OnContactAddedEventHandler)((g, c) => Console.WriteLine($"  event {Name(g)} member: {Uri(c)}")));
        On<_IDistributionGroupEvents_Event>(engineering, "OnNestedGroupAdded", (_IDistributionGroupEvents_OnNestedGroupAddedEventHandler)((g, n) => Console.WriteLine($"  event {Name(g)} nested group: {Name(n)}")));
        contactManager.AddDistributionGroup(engineering);
        engineering.Expand();

        foreach (Group recent in host.Groups.GetGroupsByType(GroupType.ucGroupTypeRecentContacts))
        {
            On<_IRecentContactsEvents_Event>(recent, "OnContactAdded", (_IRecentContactsEvents_OnContactAddedEventHandler)((g, c) => Console.WriteLine($"  event recent contact added: {Uri(c)}")));
            recent.AddContact(bob);
        }
        foreach (Group frequent in host.Groups.GetGroupsByType(GroupType.ucGroupTypeFrequentContacts))
        {
            On<_IFrequentContactsEvents_Event>(frequent, "OnContactPositionChanged", (_IFrequentContactsEvents_OnContactPositionChangedEventHandler)((g, c, o, n) => Console.WriteLine($"  event frequent {Uri(c)} moved: {o} -> {n}")));
            frequent.AddContact(ada);
            frequent.AddContact(bob);
        }
        foreach (Group favorites in host.Groups.GetGroupsByType(GroupType.ucGroupTypeFavoriteContacts))
        {
            On<_IFavoriteContactsEvents_Event>(favorites, "OnContactAdded", (_IFavoriteContactsEvents_OnContactAddedEventHandler)((g, c) => Console.WriteLine($"  event favorite added: {Uri(c)}")));
            favorites.AddContact(ada);
        }

        ((ContactServer)ada).ChangeUri("sip:ada.lovelace@contoso.com");
        contactManager.RemoveGroup((Group)team);
    }
}
