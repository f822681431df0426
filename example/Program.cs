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
        ConversationsJob(client.ConversationManager, client.ContactManager);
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

    static void ConversationsJob(ConversationManagerServer host, ContactManager contactManager)
    {
        Console.WriteLine("== conversations");
        ConversationManager conversationManager = host;
        On<_IConversationManagerEvents_Event>(conversationManager, "OnConversationAdded", (_IConversationManagerEvents_OnConversationAddedEventHandler)((m, c) => Console.WriteLine($"  event conversation added: {((ConversationServer)c).Id}")));
        On<_IConversationManagerEvents_Event>(conversationManager, "OnConversationRemoved", (_IConversationManagerEvents_OnConversationRemovedEventHandler)((m, c) => Console.WriteLine($"  event conversation removed: {((ConversationServer)c).Id}")));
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

        Participant ada = conversation.AddParticipant(contactManager.GetContactByUri("sip:ada@contoso.com"));
        Participant bob = conversation.AddParticipant(contactManager.GetContactByUri("sip:bob@contoso.com"));
        On<_IParticipantEvents_Event>(ada, "OnIsMutedChanged", (_IParticipantEvents_OnIsMutedChangedEventHandler)((p, m) => Console.WriteLine($"  event {Uri(((ParticipantServer)p).Contact)} muted: {m}")));
        On<_IParticipantEvents_Event>(ada, "OnPropertyChanged", (_IParticipantEvents_OnPropertyChangedEventHandler)((p, k, v) => Console.WriteLine($"  event participant {k}: {v}")));
        ada.SetProperty(ParticipantProperty.ucParticipantPropertyName, "Ada");
        ada.SetMute(true);
        conversation.RemoveParticipant(bob);
        Console.WriteLine("Participants: " + started.Participants.Count);
        conversation.SetProperty(ConversationProperty.ucConversationSubject, "Release plan");

        Modality modality;
        Console.WriteLine("TryGetValue content sharing: " + started.Modalities.TryGetValue(ModalityTypes.ucModalityTypesContentSharing, out modality));
        started.Modalities.TryGetValue(ModalityTypes.ucModalityTypesInstantMessage, out modality);
        var instantMessage = (IInstantMessageModality)modality;
        instantMessage.SendMessage("Shall we ship on Friday?", null);
        instantMessage.SetComposing(true);
        Console.WriteLine("SendMessage: " + string.Join(" | ", started.Transcript));

        ConversationContextList contexts = started.Contexts;
        ConversationContext context = contexts.CreateContext("release", ConversationContextType.ucConversationContextSimple, true);
        contexts.Add(context);
        contexts.ModifyActiveContext("release", "build 42", ConversationContextUpdateOptions.ucConversationContextUpdateNone);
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
        Console.WriteLine("CanInvoke start audio before the call: " + audio.CanInvoke(ChannelAction.ucChannelAction_Start));
        audioVideo.Connect(ModalityConnectOptions.ucConnectOptionsNone);
        audio.Start();
        audio.SendDtmf("42#");
        video.Start();
        Console.WriteLine("SendDtmf: " + string.Join(" ", started.AudioVideo.AudioChannel.SentTones));
        audioVideo.Hold();
        Console.WriteLine("CanInvoke retrieve: " + audioVideo.CanInvoke(ModalityAction.ucModalityActionRetrieve));
        audioVideo.Retrieve();
        audio.Stop();
        audioVideo.Disconnect(ModalityDisconnectReason.ucDisconnectReasonNone);

        ConversationHistory history = host.History;
        history.SaveAllHistory();
        history.RetrievePastHistoryByEntryId(started.Id);
        Console.WriteLine("RetrievePastHistoryByEntryId: " + string.Join(" | ", host.History.Retrieved));
        conversation.End();
        Console.WriteLine("End: " + started.State);
    }
}
