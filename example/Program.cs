// Runs the library's parts against the stand-in client server in stubs/, printing each result and
// each event that the library's event providers deliver.
using System;
using System.Linq;
using System.Runtime.InteropServices;
using UCCollaborationLib;
using UCCollaborationLib.Stubs;

static class Program
{
    /// <summary>
    /// Main calls RunClient first, and that section creates, uses and releases its own client
    /// object. Main then creates a second client, initializes it, signs it in with a user name and
    /// password, and hands that one client's managers to each later section in a fixed order.
    /// Sections reach the shared contacts again through GetContactByUri on the same ContactManager.
    /// </summary>
    static void Main()
    {
        // RunClient releases its client before returning, so its handlers and its Shutdown act on
        // a different object from the one the rest of Main uses.
        RunClient();
        var client = new LyncClientStandIn();
        client.Initialize("Example");
        client.SignIn("sip:ada@contoso.com", @"CONTOSO\ada", "secret");
        RunContacts(client.ContactManager);
        RunConversations(client.ConversationManager, client.ContactManager);
        RunSelf(client);
        RunAutomation(client);
        RunOfficeIntegration(client);
        // Event registrations made on the client are disposed before the COM reference is
        // released, the same order RunOfficeIntegration uses for its office object.
        ComEvents.DisposeAll(client);
        Marshal.ReleaseComObject(client);
    }

    /// <summary>
    /// The event is chosen by its name string, and the handler must have that event's delegate
    /// type. A lambda cannot become a plain Delegate without a concrete delegate type, so every
    /// call site below casts its lambda to the event's handler delegate first.
    /// </summary>
    static void On<TEventInterface>(object source, string eventName, Delegate handler)
    {
        ComEvents.Add<TEventInterface>(source, eventName, handler);
    }

    static void RunClient()
    {
        Console.WriteLine("== client");
        // Holding the object through the LyncClient interface exposes the client events that
        // interface inherits, and that is the type the On calls pass as their source.
        LyncClient client = new LyncClientStandIn();
        // Each handler is kept in a local so that the same delegate instance can be passed to
        // ComEvents.Remove later; a new lambda would be a different delegate.
        _ILyncClientEvents_OnStateChangedEventHandler stateChanged =
            (source, oldState, newState) => Console.WriteLine($"  event state changed: {oldState} -> {newState}");
        // This handler answers the request straight away by calling Submit with a user name and
        // password, passing false as the third argument.
        _ILyncClientEvents_OnCredentialRequestedEventHandler credentialRequested = (source, request) =>
        {
            Console.WriteLine("  event credential requested; submitting");
            request.Submit(@"CONTOSO\ada", "secret", false);
        };
        _ILyncClientEvents_OnSignInDelayedEventHandler signInDelayed =
            (source, code, message) => Console.WriteLine($"  event sign-in delayed: {code} {message}");
        _ILyncClientEvents_OnCapabilitiesChangedEventHandler capabilitiesChanged =
            (source, features) => Console.WriteLine($"  event capabilities changed: {features}");
        // All four handlers are attached before Initialize, so any of these events raised by
        // Initialize, SignIn, registration or SignOut reaches them.
        On<_ILyncClientEvents_Event>(client, "OnStateChanged", stateChanged);
        On<_ILyncClientEvents_Event>(client, "OnCredentialRequested", credentialRequested);
        On<_ILyncClientEvents_Event>(client, "OnSignInDelayed", signInDelayed);
        On<_ILyncClientEvents_Event>(client, "OnCapabilitiesChanged", capabilitiesChanged);

        // Each call's result is only compared with null, so the output shows whether an object
        // came back, not what it holds.
        Console.WriteLine("Initialize: " + (client.Initialize("Example") != null));
        Console.WriteLine("SignIn: " + (client.SignIn("sip:ada@contoso.com") != null));
        // The registration pairs an application GUID with a display name, and AddRegistration is
        // called on the object that comes back.
        var registration = client.CreateApplicationRegistration("{6A2F2B43-1C1E-4C5B-9F44-5E3D2B8A7C10}", "Example");
        registration.AddRegistration();
        Console.WriteLine("AddRegistration: done");
        Console.WriteLine("SignOut: " + (client.SignOut() != null));

        // The handler is built only to be removed. The following message prints only if Remove
        // returns normally for a delegate that was never attached.
        _ILyncClientEvents_OnNotificationReceivedEventHandler neverAdded = (source, notification) => { };
        ComEvents.Remove<_ILyncClientEvents_Event>(client, "OnNotificationReceived", neverAdded);
        Console.WriteLine("removed a handler that was never added");
        // Three handlers are removed before Shutdown while OnStateChanged stays attached, so a
        // state change raised by Shutdown still reaches stateChanged.
        ComEvents.Remove<_ILyncClientEvents_Event>(client, "OnCredentialRequested", credentialRequested);
        ComEvents.Remove<_ILyncClientEvents_Event>(client, "OnSignInDelayed", signInDelayed);
        ComEvents.Remove<_ILyncClientEvents_Event>(client, "OnCapabilitiesChanged", capabilitiesChanged);
        Console.WriteLine("Shutdown: " + (client.Shutdown() != null));
        // The state handler is removed only after Shutdown has run, and it is the last one still
        // attached to this event interface.
        ComEvents.Remove<_ILyncClientEvents_Event>(client, "OnStateChanged", stateChanged);
        Console.WriteLine("removed the last handler");
        Marshal.ReleaseComObject(client);
    }

    /// <summary>
    /// Both helpers cast to the concrete server types, so any other object throws
    /// InvalidCastException. Uri also serves as the converter in Array.ConvertAll.
    /// </summary>
    static string Uri(object contact) { return ((ContactServer)contact).Uri; }
    static string Name(object group) { return ((GroupServer)group).Name; }

    static void RunContacts(ContactManagerServer host)
    {
        Console.WriteLine("== contacts and groups");
        // The implicit conversion means ContactManagerServer implements ContactManager, so calls
        // and event registrations below go through the interface while host stays available for
        // reading SearchResults and Groups.
        ContactManager contactManager = host;
        On<_IContactManagerEvents_Event>(contactManager, "OnGroupAdded", (_IContactManagerEvents_OnGroupAddedEventHandler)((s, g) => Console.WriteLine($"  event group added: {Name(g)}")));
        On<_IContactManagerEvents_Event>(contactManager, "OnGroupRemoved", (_IContactManagerEvents_OnGroupRemovedEventHandler)((s, g) => Console.WriteLine($"  event group removed: {Name(g)}")));
        On<_IContactManagerEvents_Event>(contactManager, "OnSearchProviderStateChanged", (_IContactManagerEvents_OnSearchProviderStateChangedEventHandler)((s, p, st) => Console.WriteLine($"  event search provider {p}: {st}")));

        Contact ada = contactManager.GetContactByUri("sip:ada@contoso.com");
        Contact bob = contactManager.GetContactByUri("sip:bob@contoso.com");
        Console.WriteLine($"GetContactByUri: {Uri(ada)}, {Uri(bob)}");
        // Search returns nothing that is used here; its results are read back afterwards from
        // host.SearchResults.
        contactManager.Search("bob");
        Console.WriteLine("Search bob: " + string.Join(", ", Array.ConvertAll(host.SearchResults, Uri)));

        // The contact's handlers are attached before the subscription, so information changes that
        // Subscribe reports for it print at once.
        On<_IContactEvents_Event>(ada, "OnContactInformationChanged", (_IContactEvents_OnContactInformationChangedEventHandler)((c, type) => Console.WriteLine($"  event {Uri(c)} information changed: {type}")));
        On<_IContactEvents_Event>(ada, "OnUriChanged", (_IContactEvents_OnUriChangedEventHandler)((c, o, n) => Console.WriteLine($"  event contact URI changed: {o} -> {n}")));
        // A contact has to be added to the subscription before Subscribe names the refresh rate
        // and the two information types to watch.
        ContactSubscription subscription = contactManager.CreateSubscription();
        subscription.AddContact(ada);
        subscription.Subscribe(ContactSubscriptionRefreshRate.ucSubscriptionFreshnessHigh,
            new[] { ContactInformationType.ucContactInformationTypeAvailability, ContactInformationType.ucContactInformationTypeDisplayName });
        Console.WriteLine("Subscribe: done");

        // The group is created by name and then found again by that name in host.Groups. The cast
        // to CustomGroup exposes the contact, rename and event members used next.
        contactManager.AddCustomGroup("Team");
        Group found;
        Console.WriteLine("TryGetGroup Team: " + host.Groups.TryGetGroup("Team", out found));
        var team = (CustomGroup)found;
        On<_ICustomGroupEvents_Event>(team, "OnContactAdded", (_ICustomGroupEvents_OnContactAddedEventHandler)((g, c) => Console.WriteLine($"  event {Name(g)} contact added: {Uri(c)}")));
        On<_ICustomGroupEvents_Event>(team, "OnContactRemoved", (_ICustomGroupEvents_OnContactRemovedEventHandler)((g, c) => Console.WriteLine($"  event {Name(g)} contact removed: {Uri(c)}")));
        On<_ICustomGroupEvents_Event>(team, "OnNameChanged", (_ICustomGroupEvents_OnNameChangedEventHandler)((g, o, n) => Console.WriteLine($"  event group renamed: {o} -> {n}")));
        team.AddContact(ada);
        team.AddContact(bob);
        // CanInvoke is asked after this contact is already a member, so the output shows the
        // answer for a duplicate add.
        Console.WriteLine("CanInvoke add ada again: " + team.CanInvoke(GroupAction.ucGroupActionAddContact, ada));
        // Removal and rename both run before the foreach, so the member listing reflects them.
        team.RemoveContact(bob);
        team.Rename("Core team");
        Contact member;
        Console.WriteLine("TryGetContact ada: " + team.TryGetContact("sip:ada@contoso.com", out member));
        foreach (Contact contact in team)
            Console.WriteLine("  member: " + Uri(contact));

        // The nested group is created first because it is passed as the last argument when the
        // engineering group is built. Its member list is given as an array of URIs.
        var nested = host.CreateDistributionGroup("Research", "Research staff", new[] { "sip:carol@contoso.com" });
        var engineering = host.CreateDistributionGroup("Engineering", "All engineers", new[] { "sip:ada@contoso.com", "sip:dan@contoso.com" }, nested);
        // The handlers are attached before AddDistributionGroup and Expand, so members and nested
        // groups reported during expansion print.
        On<_IDistributionGroupEvents_Event>(engineering, "OnExpansionStateChanged", (_IDistributionGroupEvents_OnExpansionStateChangedEventHandler)((g, e) => Console.WriteLine($"  event {Name(g)} expanded: {e}")));
        On<_IDistributionGroupEvents_Event>(engineering, "OnContactAdded", (_IDistributionGroupEvents_OnContactAddedEventHandler)((g, c) => Console.WriteLine($"  event {Name(g)} member: {Uri(c)}")));
        On<_IDistributionGroupEvents_Event>(engineering, "OnNestedGroupAdded", (_IDistributionGroupEvents_OnNestedGroupAddedEventHandler)((g, n) => Console.WriteLine($"  event {Name(g)} nested group: {Name(n)}")));
        contactManager.AddDistributionGroup(engineering);
        engineering.Expand();

        // GetGroupsByType can return any number of groups. Each loop body runs once per group of
        // that type, and not at all when there are none.
        foreach (Group recent in host.Groups.GetGroupsByType(GroupType.ucGroupTypeRecentContacts))
        {
            On<_IRecentContactsEvents_Event>(recent, "OnContactAdded", (_IRecentContactsEvents_OnContactAddedEventHandler)((g, c) => Console.WriteLine($"  event recent contact added: {Uri(c)}")));
            recent.AddContact(bob);
        }
        foreach (Group frequent in host.Groups.GetGroupsByType(GroupType.ucGroupTypeFrequentContacts))
        {
            On<_IFrequentContactsEvents_Event>(frequent, "OnContactPositionChanged", (_IFrequentContactsEvents_OnContactPositionChangedEventHandler)((g, c, o, n) => Console.WriteLine($"  event frequent {Uri(c)} moved: {o} -> {n}")));
            // Two contacts are added in a row so that a position change between them can reach the
            // handler.
            frequent.AddContact(ada);
            frequent.AddContact(bob);
        }
        foreach (Group favorites in host.Groups.GetGroupsByType(GroupType.ucGroupTypeFavoriteContacts))
        {
            On<_IFavoriteContactsEvents_Event>(favorites, "OnContactAdded", (_IFavoriteContactsEvents_OnContactAddedEventHandler)((g, c) => Console.WriteLine($"  event favorite added: {Uri(c)}")));
            favorites.AddContact(ada);
        }

        ((ContactServer)ada).ChangeUri("sip:ada.lovelace@contoso.com");
        // The group was renamed earlier, so it is removed by passing the object, cast back to
        // Group, rather than by name.
        contactManager.RemoveGroup((Group)team);
    }

    static void RunConversations(ConversationManagerServer host, ContactManager contactManager)
    {
        Console.WriteLine("== conversations");
        // As in RunContacts, the server object is used through its interface for calls and events,
        // while host stays available for History.
        ConversationManager conversationManager = host;
        On<_IConversationManagerEvents_Event>(conversationManager, "OnConversationAdded", (_IConversationManagerEvents_OnConversationAddedEventHandler)((m, c) => Console.WriteLine($"  event conversation added: {((ConversationServer)c).Id}")));
        On<_IConversationManagerEvents_Event>(conversationManager, "OnConversationRemoved", (_IConversationManagerEvents_OnConversationRemovedEventHandler)((m, c) => Console.WriteLine($"  event conversation removed: {((ConversationServer)c).Id}")));
        // The new conversation is also cast to ConversationServer so that State, Participants,
        // Modalities, Transcript, Contexts and Id can be read directly.
        Conversation conversation = conversationManager.AddConversation();
        var started = (ConversationServer)conversation;
        Console.WriteLine("AddConversation: " + started.State);
        On<_IConversationEvents_Event>(conversation, "OnStateChanged", (_IConversationEvents_OnStateChangedEventHandler)((c, o, n) => Console.WriteLine($"  event conversation state: {o} -> {n}")));
        On<_IConversationEvents_Event>(conversation, "OnPropertyChanged", (_IConversationEvents_OnPropertyChangedEventHandler)((c, p, v) => Console.WriteLine($"  event conversation {p}: {v}")));
        On<_IConversationEvents_Event>(conversation, "OnParticipantAdded", (_IConversationEvents_OnParticipantAddedEventHandler)((c, p) => Console.WriteLine($"  event participant added: {Uri(((ParticipantServer)p).Contact)}")));
        On<_IConversationEvents_Event>(conversation, "OnParticipantRemoved", (_IConversationEvents_OnParticipantRemovedEventHandler)((c, p) => Console.WriteLine($"  event participant removed: {Uri(((ParticipantServer)p).Contact)}")));
        On<_IConversationEvents_Event>(conversation, "OnConversationContextAdded", (_IConversationEvents_OnConversationContextAddedEventHandler)((c, x) => Console.WriteLine($"  event context added: {((ConversationContextServer)x).Id}")));
        On<_IConversationEvents_Event>(conversation, "OnInitialContextSent", (_IConversationEvents_OnInitialContextSentEventHandler)((c, app, data) => Console.WriteLine($"  event initial context sent: {app} {data}")));
        On<_IConversationEvents_Event>(conversation, "OnContextDataSent", (_IConversationEvents_OnContextDataSentEventHandler)((c, app, type, data) => Console.WriteLine($"  event context data sent: {type} {data}")));

        // Participants are added from contacts looked up by URI. Only the first participant gets
        // handlers, so mute and property changes on it print.
        Participant ada = conversation.AddParticipant(contactManager.GetContactByUri("sip:ada@contoso.com"));
        Participant bob = conversation.AddParticipant(contactManager.GetContactByUri("sip:bob@contoso.com"));
        On<_IParticipantEvents_Event>(ada, "OnIsMutedChanged", (_IParticipantEvents_OnIsMutedChangedEventHandler)((p, m) => Console.WriteLine($"  event {Uri(((ParticipantServer)p).Contact)} muted: {m}")));
        On<_IParticipantEvents_Event>(ada, "OnPropertyChanged", (_IParticipantEvents_OnPropertyChangedEventHandler)((p, k, v) => Console.WriteLine($"  event participant {k}: {v}")));
        ada.SetProperty(ParticipantProperty.ucParticipantPropertyName, "Ada");
        ada.SetMute(true);
        conversation.RemoveParticipant(bob);
        // The count is printed after one of the two participants has been removed.
        Console.WriteLine("Participants: " + started.Participants.Count);
        conversation.SetProperty(ConversationProperty.ucConversationSubject, "Release plan");

        Modality modality;
        // Only this lookup's Boolean is printed. The next two TryGetValue calls use only the out
        // value, which is then cast straight to the modality interface.
        Console.WriteLine("TryGetValue content sharing: " + started.Modalities.TryGetValue(ModalityTypes.ucModalityTypesContentSharing, out modality));
        started.Modalities.TryGetValue(ModalityTypes.ucModalityTypesInstantMessage, out modality);
        var instantMessage = (IInstantMessageModality)modality;
        // The message goes out with null as the second argument, and the transcript is printed
        // joined with " | ".
        instantMessage.SendMessage("Shall we ship on Friday?", null);
        instantMessage.SetComposing(true);
        Console.WriteLine("SendMessage: " + string.Join(" | ", started.Transcript));

        ConversationContextList contexts = started.Contexts;
        // The context is created under the key "release", added to the list, and then modified
        // through that same key.
        ConversationContext context = contexts.CreateContext("release", ConversationContextType.ucConversationContextSimple, true);
        contexts.Add(context);
        contexts.ModifyActiveContext("release", "build 42", ConversationContextUpdateOptions.ucConversationContextUpdateNone);
        // Context types and values are two parallel arrays matched by position, so the application
        // ID pairs with the GUID and the application data pairs with "build 42".
        conversation.SendInitialContext(new[] { ContextType.ucContextualConversationApplicationId, ContextType.ucContextualConversationApplicationData },
            new object[] { "{6A2F2B43-1C1E-4C5B-9F44-5E3D2B8A7C10}", "build 42" });
        conversation.SendContextData("{6A2F2B43-1C1E-4C5B-9F44-5E3D2B8A7C10}", "text/plain", "ready");

        started.Modalities.TryGetValue(ModalityTypes.ucModalityTypesAudioVideo, out modality);
        var audioVideo = (IAVModality)modality;
        On<_IAVModalityEvents_Event>(audioVideo, "OnModalityStateChanged", (_IAVModalityEvents_OnModalityStateChangedEventHandler)((m, o, n) => Console.WriteLine($"  event call state: {o} -> {n}")));
        On<_IAVModalityEvents_Event>(audioVideo, "OnStreamStateChanged", (_IAVModalityEvents_OnStreamStateChangedEventHandler)((m, t, o, n) => Console.WriteLine($"  event {t} stream: {o} -> {n}")));
        AudioChannel audio = started.AudioVideo.AudioChannel;
        VideoChannel video = started.AudioVideo.VideoChannel;
        On<_IChannelEvents_Event>(audio, "OnStateChanged", (_IChannelEvents_OnStateChangedEventHandler)((c, o, n) => Console.WriteLine($"  event audio channel: {o} -> {n}")));
        On<_IChannelEvents_Event>(video, "OnStateChanged", (_IChannelEvents_OnStateChangedEventHandler)((c, o, n) => Console.WriteLine($"  event video channel: {o} -> {n}")));
        // CanInvoke for Start is asked before Connect, which shows the channel's answer before any
        // call exists.
        Console.WriteLine("CanInvoke start audio before the call: " + audio.CanInvoke(ChannelAction.ucChannelAction_Start));
        audioVideo.Connect(ModalityConnectOptions.ucConnectOptionsNone);
        audio.Start();
        // The tone string is sent in one call, and the tones read back from SentTones are printed
        // separated by spaces.
        audio.SendDtmf("42#");
        video.Start();
        Console.WriteLine("SendDtmf: " + string.Join(" ", started.AudioVideo.AudioChannel.SentTones));
        // Hold comes before the CanInvoke check for Retrieve, so the check reflects a held call.
        audioVideo.Hold();
        Console.WriteLine("CanInvoke retrieve: " + audioVideo.CanInvoke(ModalityAction.ucModalityActionRetrieve));
        audioVideo.Retrieve();
        audio.Stop();
        audioVideo.Disconnect(ModalityDisconnectReason.ucDisconnectReasonNone);

        // History is saved first and then retrieved by this conversation's Id, and the retrieved
        // entries are printed from host.History.Retrieved.
        ConversationHistory history = host.History;
        history.SaveAllHistory();
        history.RetrievePastHistoryByEntryId(started.Id);
        Console.WriteLine("RetrievePastHistoryByEntryId: " + string.Join(" | ", host.History.Retrieved));
        conversation.End();
        // State is printed after End, so it shows the state End leaves behind.
        Console.WriteLine("End: " + started.State);
    }

    static void RunSelf(LyncClientStandIn client)
    {
        Console.WriteLine("== self, presence, phones and access");
        Self self = client.Self;
        // The user's own contact is looked up by the signed-in URI, and its handler reads
        // Information at the type it received, printing the value that was published.
        Contact me = client.ContactManager.GetContactByUri(client.Server.UserUri);
        On<_IContactEvents_Event>(me, "OnContactInformationChanged", (_IContactEvents_OnContactInformationChangedEventHandler)((c, t) => Console.WriteLine($"  event presence published: {t} = {((ContactServer)c).Information[t]}")));
        On<_ISelfEvents_Event>(self, "OnPhonesChanged", (_ISelfEvents_OnPhonesChangedEventHandler)(s => Console.WriteLine("  event phones changed: [" + string.Join(", ", ((SelfServer)s).Phones.Values.Select(p => p.Type + " " + p.Uri)) + "]")));

        // Information types and values are parallel arrays matched by position: the availability
        // number goes with the availability type and the text with the personal note.
        self.PublishContactInformation(
            new[] { PublishableContactInformationType.ucPublishableContactInformationTypeAvailability, PublishableContactInformationType.ucPublishableContactInformationTypePersonalNote },
            new object[] { 3500, "Shipping on Friday" });
        // The custom state is added straight to the server's collection. The same number, 1033, is
        // passed as its third constructor argument and to GetPublishableCustomAvailabilityStates.
        client.Self.CustomAvailabilityStates.Add(new CustomAvailabilityStateServer(6500, "Writing release notes", 1033));
        Console.WriteLine("GetPublishableCustomAvailabilityStates: " + string.Join(", ", self.GetPublishableCustomAvailabilityStates(1033).Cast<CustomAvailabilityStateServer>().Select(s => s.Name)));
        var home = (PhoneServer)self.CreatePhone(ContactEndpointType.ucContactEndpointTypeHomePhone, "tel:+14255550199");
        Console.WriteLine($"CreatePhone: {home.Type} {home.Uri}");
        // CanSetPhone is asked for the work phone. The mobile phone is then set with true as the
        // third argument, read back through GetPhone and removed, each step able to raise
        // OnPhonesChanged.
        Console.WriteLine("CanSetPhone work phone: " + self.CanSetPhone(ContactEndpointType.ucContactEndpointTypeWorkPhone));
        self.SetPhone(ContactEndpointType.ucContactEndpointTypeMobilePhone, "tel:+14255550100", true);
        Console.WriteLine("GetPhone mobile: " + ((PhoneServer)self.GetPhone(ContactEndpointType.ucContactEndpointTypeMobilePhone)).Uri);
        self.RemovePhone(ContactEndpointType.ucContactEndpointTypeMobilePhone);

        AccessPermission friends = client.Self.Permissions[AccessLevel.ucAccessLevelFriends];
        AccessPermission colleagues = client.Self.Permissions[AccessLevel.ucAccessLevelColleague];
        // level is declared inside the loop body, so each handler captures the level of its own
        // permission.
        foreach (var permission in new[] { friends, colleagues })
        {
            var level = ((AccessPermissionServer)permission).Level;
            On<_IAccessPermissionEvents_Event>(permission, "OnAccessEntryAdded", (_IAccessPermissionEvents_OnAccessEntryAddedEventHandler)((p, e) => Console.WriteLine($"  event {((AccessEntryServer)e).EntryId} added to {level}")));
            On<_IAccessPermissionEvents_Event>(permission, "OnAccessEntryRemoved", (_IAccessPermissionEvents_OnAccessEntryRemovedEventHandler)((p, e) => Console.WriteLine($"  event {((AccessEntryServer)e).EntryId} removed from {level}")));
        }
        AccessEntry bob;
        // The entry for the user scope and URI comes back through the out parameter, and
        // CanClearPermission is asked while no permission has been set yet.
        friends.GetAccessEntry(AccessEntryScope.ucAccessEntryScopeUser, "sip:bob@contoso.com", out bob);
        Console.WriteLine("CanClearPermission before any is set: " + bob.CanClearPermission());
        bob.SetPermission(friends);
        AccessEntry found;
        Console.WriteLine("TryGetValue in friends: " + friends.TryGetValue(AccessEntryScope.ucAccessEntryScopeUser, "sip:bob@contoso.com", out found));
        // Setting colleagues after friends moves the entry from one level to the other, and
        // ClearPermission then clears it; both levels have handlers, so entry events from either
        // one print.
        bob.SetPermission(colleagues);
        bob.ClearPermission();
    }

    static void RunAutomation(LyncClientStandIn client)
    {
        Console.WriteLine("== automation, conversation windows, utilities and stores");
        Automation automation = client.Automation;
        // Settings and values are parallel arrays matched by position: the subject goes with
        // "Release" and the first instant message with "Ready to ship?".
        ConversationWindow window = automation.StartConversation(AutomationModalities.uiaConversationModeInstantMessage,
            new[] { "sip:bob@contoso.com", "sip:cy@contoso.com" },
            new[] { AutomationModalitySettings.uiaConversationContextSubject, AutomationModalitySettings.uiaConversationContextFirstInstantMessage },
            new object[] { "Release", "Ready to ship?" });
        var opened = (ConversationWindowServer)window;
        Console.WriteLine($"StartConversation: window open {opened.IsOpen}, {opened.Conversation.Participants.Count} participants, sent \"{opened.Conversation.Transcript[0]}\"");
        On<_IConversationWindowEvents_Event>(window, "OnNeedsSizeChange", (_IConversationWindowEvents_OnNeedsSizeChangeEventHandler)((w, size) => Console.WriteLine("  event window needs size: " + size)));
        On<_IConversationWindowEvents_Event>(window, "OnNeedsAttention", (_IConversationWindowEvents_OnNeedsAttentionEventHandler)(w => Console.WriteLine("  event window needs attention")));
        // == on interface references compares object identity, so True means the lookup returned
        // the very window StartConversation created.
        Console.WriteLine("GetConversationWindow gives the same window: " + (automation.GetConversationWindow(opened.Conversation) == window));
        window.Move(100, 50);
        window.Resize(800, 600);
        Console.WriteLine($"Move and Resize: ({opened.Left}, {opened.Top}) {opened.Width}x{opened.Height}");
        // Only a COMException from Move while docked is caught, and the message prints the
        // window's Parent in hexadecimal. If Move succeeds, nothing is printed.
        window.Dock(0x1234);
        try { window.Move(0, 0); }
        catch (COMException) { Console.WriteLine($"Move while docked in {opened.Parent:X}: refused"); }
        window.Undock();
        // The same GUID is registered, given extensibility window settings, and then used to open
        // and flash the window, so those calls refer to this registration.
        const string tracker = "{0B7C1D2E-3F40-4A5B-8C6D-7E8F9A0B1C2D}";
        var registration = client.CreateApplicationRegistration(tracker, "Release tracker");
        registration.AddRegistration();
        registration.SetExtensibilityWindowProperties("https://tracker.contoso.com", "https://tracker.contoso.com", ConversationWindowExtensionSize.ucExtensibilityWindowMedium);
        window.OpenExtensibilityWindow(tracker);
        window.FlashExtensibilityWindow(tracker);
        // After Close the window's open flag and its conversation's state are printed.
        window.Close();
        Console.WriteLine($"Close: window open {opened.IsOpen}, conversation {opened.Conversation.State}");

        Utilities utilities = client.Utilities;
        // A value is added under a content type string and read back through TryGetValue's out
        // parameter.
        NamedPropertyList formats = utilities.CreateNamedPropertyList();
        formats.Add("text/html", "<b>Ready?</b>");
        object html;
        formats.TryGetValue("text/html", out html);
        Console.WriteLine("CreateNamedPropertyList: text/html = " + html);
        Contact bob = client.ContactManager.GetContactByUri("sip:bob@contoso.com");
        // CanInvoke is asked with a name string, while FindPreviousConversations is given the
        // contact object, and the number of conversations found is printed.
        Console.WriteLine("CanInvoke find previous conversations by name: " + utilities.CanInvoke(UtilitiesAction.ucUtilitiesActionFindPreviousConverstations, "Bob"));
        utilities.FindPreviousConversations(bob);
        Console.WriteLine("FindPreviousConversations with bob: " + client.Utilities.Found.Length);

        PreviousConversationsManager conversations, voiceMails;
        IPreviousConversationsManagerDictionary stores = client.PreviousConversations;
        // The Booleans from these lookups are ignored; only the out values are used.
        stores.TryGetValue(PreviousConversationsType.ucPreviousConversationsTypeConversations, out conversations);
        stores.TryGetValue(PreviousConversationsType.ucPreviousConversationsTypeVoiceMails, out voiceMails);
        On<_IPreviousConversationsManagerEvents_Event>(conversations, "OnConnectionStateChanged", (_IPreviousConversationsManagerEvents_OnConnectionStateChangedEventHandler)((m, c) => Console.WriteLine("  event previous conversations connected: " + c)));
        // The items count is taken by enumerating the collection the event passes in.
        On<_IPreviousConversationsManagerEvents_Event>(conversations, "OnItemsAdded", (_IPreviousConversationsManagerEvents_OnItemsAddedEventHandler)((m, items) => Console.WriteLine("  event previous conversations added: " + items.Cast<object>().Count())));
        On<_IPreviousConversationsManagerEvents_Event>(conversations, "OnNewItemCountSinceLastResetChanged", (_IPreviousConversationsManagerEvents_OnNewItemCountSinceLastResetChangedEventHandler)((m, n) => Console.WriteLine("  event new previous conversations: " + n)));
        On<_IVoiceMailsManagerEvents_Event>(voiceMails, "OnConnectionStateChanged", (_IVoiceMailsManagerEvents_OnConnectionStateChangedEventHandler)((m, c) => Console.WriteLine("  event voice mails connected: " + c)));
        // This handler casts the event's argument to object[] and reads only its first voice
        // mail's sender.
        On<_IVoiceMailsManagerEvents_Event>(voiceMails, "OnVoiceMailsAdded", (_IVoiceMailsManagerEvents_OnVoiceMailsAddedEventHandler)((m, mails) => Console.WriteLine("  event voice mail from " + Uri(((VoiceMailServer)((object[])mails)[0]).From))));
        On<_IVoiceMailsManagerEvents_Event>(voiceMails, "OnNewVoiceMailCountSinceLastResetChanged", (_IVoiceMailsManagerEvents_OnNewVoiceMailCountSinceLastResetChangedEventHandler)((m, n) => Console.WriteLine("  event new voice mails: " + n)));
        conversations.Connect();
        // The conversation is started and closed at once, only to produce previous-conversation
        // events after Connect and before Reset.
        automation.StartConversation(AutomationModalities.uiaConversationModeInstantMessage, new[] { "sip:cy@contoso.com" }, null, null).Close();
        conversations.Reset();
        // Only a COMException from Reset before Connect is caught, and it prints the refusal
        // message.
        try { voiceMails.Reset(); }
        catch (COMException) { Console.WriteLine("Reset voice mails before Connect: refused"); }
        voiceMails.Connect();
        // A voice mail from this contact is added straight to the server's collection between
        // Connect and Reset.
        client.PreviousConversations.VoiceMails.Add(new VoiceMailServer(bob));
        voiceMails.Reset();
    }

    static void RunOfficeIntegration(LyncClientStandIn client)
    {
        Console.WriteLine("== office integration and delegators");
        // The office integration object is built over the already signed-in client, and its
        // shutdown handler is attached before the client's Shutdown below.
        UCOfficeIntegration office = new UCOfficeIntegrationStandIn(client);
        On<_IUCOfficeIntegrationEvents_Event>(office, "OnShuttingDown", (_IUCOfficeIntegrationEvents_OnShuttingDownEventHandler)(() => Console.WriteLine("  event office integration: the client is shutting down")));
        // A version string is passed here. A string that is not a version number is expected to
        // throw ArgumentException, which is the only exception the try block catches.
        Console.WriteLine("GetSupportedFeatures: " + office.GetSupportedFeatures("15.0"));
        try { office.GetSupportedFeatures("latest"); }
        catch (ArgumentException) { Console.WriteLine("GetSupportedFeatures without a version number: refused"); }
        // Mono unwraps the client's wrapper on the way back and hands over the host object behind it.
        var handedBack = (LyncClient)office.GetInterface("15.0", OIInterface.ucOIInterfaceClient);
        // The comparison is by reference, against client.Server rather than client itself.
        Console.WriteLine("GetInterface client hands back the client: " + (handedBack == client.Server));
        Console.WriteLine("GetInterface self hands back the self: " + (office.GetInterface("15.0", OIInterface.ucOIInterfaceSelf) == client.Self));

        // delegator stays null unless OnDelegatorClientAdded fires. The handler sets it from
        // client.Server.Delegators by URI and attaches the state handler in the same expression,
        // so DisposeAll below receives whatever was set.
        object delegator = null;
        On<_ILyncClientEvents_Event>(client, "OnDelegatorClientAdded", (_ILyncClientEvents_OnDelegatorClientAddedEventHandler)((c, uri) =>
        {
            Console.WriteLine("  event delegator client added: " + uri);
            On<_IDelegatorClientEvents_Event>(delegator = client.Server.Delegators[uri], "OnStateChanged", (_IDelegatorClientEvents_OnStateChangedEventHandler)((d, o, n) => Console.WriteLine($"  event delegator {((DelegatorClientServer)d).Uri}: {o} -> {n}")));
        }));
        On<_ILyncClientEvents_Event>(client, "OnDelegatorClientRemoved", (_ILyncClientEvents_OnDelegatorClientRemovedEventHandler)((c, uri) => Console.WriteLine("  event delegator client removed: " + uri)));
        // AddDelegator raises the added event, and Shutdown follows, so the delegator's state
        // handler and the office shutdown handler can both print before the state is shown.
        client.Server.AddDelegator("sip:cy@contoso.com");
        client.Shutdown();
        Console.WriteLine("Shutdown: " + client.Server.State);
        ComEvents.DisposeAll(office);
        ComEvents.DisposeAll(delegator);
        Marshal.ReleaseComObject(office);
    }
}
