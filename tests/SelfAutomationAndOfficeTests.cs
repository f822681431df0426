/*
 * Drives a signed-in client object through presence, phone, access permission, conversation
 * window, history and office integration calls, and checks that each change reaches handlers
 * attached through ComEvents.Add. Each test signs in with SignedIn, attaches handlers that append
 * strings to one list, makes the calls, then compares the whole list at once, so order and count
 * both matter. Calls that must be rejected are checked to throw COMException or ArgumentException
 * and must add nothing to the list. Each test ends by passing every object it attached to into
 * ComEvents.DisposeAll and releasing the COM object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UCCollaborationLib;
using UCCollaborationLib.Stubs;
using Xunit;

public class SelfAutomationAndOfficeTests
{
    /// <summary>
    /// Initializes and then signs in, so each test starts from its own client that is already
    /// signed in.
    /// </summary>
    static LyncClientStandIn SignedIn()
    {
        var client = new LyncClientStandIn();
        client.Initialize("Tests");
        client.SignIn("sip:ada@contoso.com", @"CONTOSO\ada", "secret");
        return client;
    }

    [Fact]
    public void PresencePhonesAndAccess_ReportEachChangeThroughTheProviders()
    {
        var client = SignedIn();
        Self self = client.Self;
        Contact me = client.ContactManager.GetContactByUri("sip:ada@contoso.com");
        var seen = new List<string>();
        // The handler reads the contact's Information at the type it receives, so publishing two
        // items records their two values in publish order.
        ComEvents.Add<_IContactEvents_Event>(me, "OnContactInformationChanged", (_IContactEvents_OnContactInformationChangedEventHandler)((c, t) => seen.Add(((ContactServer)c).Information[t])));
        ComEvents.Add<_ISelfEvents_Event>(self, "OnPhonesChanged", (_ISelfEvents_OnPhonesChangedEventHandler)(s => seen.Add("phones " + ((SelfServer)s).Phones.Count)));
        AccessPermission friends = client.Self.Permissions[AccessLevel.ucAccessLevelFriends];
        ComEvents.Add<_IAccessPermissionEvents_Event>(friends, "OnAccessEntryAdded", (_IAccessPermissionEvents_OnAccessEntryAddedEventHandler)((p, e) => seen.Add("added")));
        ComEvents.Add<_IAccessPermissionEvents_Event>(friends, "OnAccessEntryRemoved", (_IAccessPermissionEvents_OnAccessEntryRemovedEventHandler)((p, e) => seen.Add("removed")));

        // Values pair with types by position; a publish whose value array is shorter than its type
        // array throws and reports nothing.
        self.PublishContactInformation(new[] { PublishableContactInformationType.ucPublishableContactInformationTypeAvailability, PublishableContactInformationType.ucPublishableContactInformationTypePersonalNote }, new object[] { 3500, "note" });
        Assert.Throws<COMException>(() => self.PublishContactInformation(new[] { PublishableContactInformationType.ucPublishableContactInformationTypeAvailability }, new object[0]));
        // CanSetPhone is false for the work phone and SetPhone for it throws; setting and then
        // removing the mobile number reports one phone and then zero.
        Assert.False(self.CanSetPhone(ContactEndpointType.ucContactEndpointTypeWorkPhone));
        Assert.Throws<COMException>(() => self.SetPhone(ContactEndpointType.ucContactEndpointTypeWorkPhone, "tel:+1"));
        self.SetPhone(ContactEndpointType.ucContactEndpointTypeMobilePhone, "tel:+14255550100");
        self.RemovePhone(ContactEndpointType.ucContactEndpointTypeMobilePhone);
        AccessEntry bob;
        // The entry starts without a permission, so CanClearPermission is false; after
        // SetPermission at this level, CanSetPermission for the same level is false, and
        // ClearPermission raises the removed event.
        friends.GetAccessEntry(AccessEntryScope.ucAccessEntryScopeUser, "sip:bob@contoso.com", out bob);
        Assert.False(bob.CanClearPermission());
        bob.SetPermission(friends);
        Assert.False(bob.CanSetPermission(friends));
        bob.ClearPermission();

        // One list across all providers shows the order: the two information values, the two phone
        // counts, then the added and removed entries.
        Assert.Equal(new[] { "3500", "note", "phones 1", "phones 0", "added", "removed" }, seen.ToArray());
        // DisposeAll works on one source at a time, so every object that received handlers is
        // passed to it.
        foreach (var source in new object[] { me, self, friends })
            ComEvents.DisposeAll(source);
        Marshal.ReleaseComObject(client);
    }

    [Fact]
    public void ConversationWindowAndStores_ReportEachChangeThroughTheProviders()
    {
        var client = SignedIn();
        Automation automation = client.Automation;
        var seen = new List<string>();
        ComEvents.Add<_IConversationManagerEvents_Event>(client.ConversationManager, "OnConversationAdded", (_IConversationManagerEvents_OnConversationAddedEventHandler)((m, c) => seen.Add("opened")));
        ComEvents.Add<_IConversationManagerEvents_Event>(client.ConversationManager, "OnConversationRemoved", (_IConversationManagerEvents_OnConversationRemovedEventHandler)((m, c) => seen.Add("closed")));
        PreviousConversationsManager previous;
        client.PreviousConversations.TryGetValue(PreviousConversationsType.ucPreviousConversationsTypeConversations, out previous);
        ComEvents.Add<_IPreviousConversationsManagerEvents_Event>(previous, "OnNewItemCountSinceLastResetChanged", (_IPreviousConversationsManagerEvents_OnNewItemCountSinceLastResetChangedEventHandler)((m, n) => seen.Add("new " + n)));

        // OnConversationAdded fires during StartConversation, before the window handler exists, so
        // opened comes first in the list.
        ConversationWindow window = automation.StartConversation(AutomationModalities.uiaConversationModeInstantMessage, new[] { "sip:bob@contoso.com", "sip:cy@contoso.com" }, null, null);
        var host = (ConversationWindowServer)window;
        ComEvents.Add<_IConversationWindowEvents_Event>(window, "OnNeedsSizeChange", (_IConversationWindowEvents_OnNeedsSizeChangeEventHandler)((w, size) => seen.Add(size.ToString())));
        // Automation hands back the same window instance for that window's conversation.
        Assert.Same(window, automation.GetConversationWindow(host.Conversation));
        // Move sets Left and Top and Dock sets Parent; a move while docked throws and changes
        // nothing, and Undock returns Parent to 0, which the later check of 100, 50 and 0
        // confirms.
        window.Move(100, 50);
        window.Dock(0x1234);
        Assert.Throws<COMException>(() => window.Move(0, 0));
        window.Undock();
        // Registering the application with the large size makes OpenExtensibilityWindow for the
        // same ID report that size through OnNeedsSizeChange.
        var registration = client.CreateApplicationRegistration("{0B7C1D2E-3F40-4A5B-8C6D-7E8F9A0B1C2D}", "Tracker");
        registration.SetExtensibilityWindowProperties("https://tracker.contoso.com", "https://tracker.contoso.com", ConversationWindowExtensionSize.ucExtensibilityWindowLarge);
        window.OpenExtensibilityWindow("{0B7C1D2E-3F40-4A5B-8C6D-7E8F9A0B1C2D}");
        // Close raises OnConversationRemoved, and any move after it throws.
        window.Close();
        Assert.Throws<COMException>(() => window.Move(0, 0));
        Utilities utilities = client.Utilities;
        // CanInvoke with a name string is false, while FindPreviousConversations with a contact
        // stores the conversation in Found and reports a new item count of 1.
        Assert.False(utilities.CanInvoke(UtilitiesAction.ucUtilitiesActionFindPreviousConverstations, "Bob"));
        utilities.FindPreviousConversations(client.ContactManager.GetContactByUri("sip:cy@contoso.com"));

        Assert.Equal(new[] { "opened", "ucExtensibilityWindowLarge", "closed", "new 1" }, seen.ToArray());
        Assert.Equal(new[] { 100, 50, 0 }, new[] { host.Left, host.Top, host.Parent });
        Assert.Equal(new Conversation[] { host.Conversation }, client.Utilities.Found);
        foreach (var source in new object[] { client.ConversationManager, previous, window })
            ComEvents.DisposeAll(source);
        Marshal.ReleaseComObject(client);
    }

    [Fact]
    public void OfficeIntegration_HandsBackTheClientAndReportsItsShutdown()
    {
        var client = SignedIn();
        // Built over the same client, so GetInterface for the client returns that client's Server.
        UCOfficeIntegration office = new UCOfficeIntegrationStandIn(client);
        var seen = new List<string>();
        object delegator = null;
        ComEvents.Add<_IUCOfficeIntegrationEvents_Event>(office, "OnShuttingDown", (_IUCOfficeIntegrationEvents_OnShuttingDownEventHandler)(() => seen.Add("shutting down")));
        // The delegator handler is attached from inside OnDelegatorClientAdded, so its state
        // changes are recorded from the first one; delegator keeps the object for disposal at the
        // end.
        ComEvents.Add<_ILyncClientEvents_Event>(client, "OnDelegatorClientAdded", (_ILyncClientEvents_OnDelegatorClientAddedEventHandler)((c, uri) =>
            ComEvents.Add<_IDelegatorClientEvents_Event>(delegator = client.Server.Delegators[uri], "OnStateChanged", (_IDelegatorClientEvents_OnStateChangedEventHandler)((d, o, n) => seen.Add(n.ToString())))));

        // The known version yields the three features combined as flags; an unknown version string
        // throws ArgumentException.
        Assert.Equal(OIFeature.ucOIFeaturePresence | OIFeature.ucOIFeatureContacts | OIFeature.ucOIFeatureConversations, office.GetSupportedFeatures("15.0"));
        Assert.Throws<ArgumentException>(() => office.GetSupportedFeatures("latest"));
        Assert.Same(client.Server, office.GetInterface("15.0", OIInterface.ucOIInterfaceClient));
        // Adding the delegator reports signing in and signed in; Shutdown then raises
        // OnShuttingDown before the delegator reports signing out and signed out.
        client.Server.AddDelegator("sip:cy@contoso.com");
        client.Shutdown();

        Assert.Equal(new[] { "ucClientStateSigningIn", "ucClientStateSignedIn", "shutting down", "ucClientStateSigningOut", "ucClientStateSignedOut" }, seen.ToArray());
        // All three sources are disposed, including the delegator that the handler captured.
        ComEvents.DisposeAll(office);
        ComEvents.DisposeAll(delegator);
        ComEvents.DisposeAll(client);
        Marshal.ReleaseComObject(office);
        Marshal.ReleaseComObject(client);
    }
}
