/*
 * Runs one conversation through participant changes, an instant message and an audio call with
 * hold and retrieve, then ends it. Every state and change reported through ComEvents is compared
 * with one expected list.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UCCollaborationLib;
using UCCollaborationLib.Stubs;
using Xunit;

public class ConversationsTests
{
    [Fact]
    public void ParticipantsMessageAndCall_ReportEachChangeThroughTheProviders()
    {
        var client = new LyncClientStandIn();
        ConversationManager conversationManager = client.ConversationManager;
        ContactManager contactManager = client.ContactManager;
        var seen = new List<string>();
        ComEvents.Add<_IConversationManagerEvents_Event>(conversationManager, "OnConversationRemoved",
            (_IConversationManagerEvents_OnConversationRemovedEventHandler)((m, c) => seen.Add("removed conversation")));
        Conversation conversation = conversationManager.AddConversation();
        var host = (ConversationServer)conversation;
        ComEvents.Add<_IConversationEvents_Event>(conversation, "OnStateChanged",
            (_IConversationEvents_OnStateChangedEventHandler)((c, o, n) => seen.Add(n.ToString())));
        ComEvents.Add<_IConversationEvents_Event>(conversation, "OnParticipantAdded",
            (_IConversationEvents_OnParticipantAddedEventHandler)((c, p) => seen.Add("added")));
        ComEvents.Add<_IConversationEvents_Event>(conversation, "OnParticipantRemoved",
            (_IConversationEvents_OnParticipantRemovedEventHandler)((c, p) => seen.Add("removed")));
        conversation.AddParticipant(contactManager.GetContactByUri("sip:ada@contoso.com"));
        Participant bob = conversation.AddParticipant(contactManager.GetContactByUri("sip:bob@contoso.com"));
        // bob's mute handler is attached after both participants were added, so the only entry it
        // adds is muted True.
        ComEvents.Add<_IParticipantEvents_Event>(bob, "OnIsMutedChanged",
            (_IParticipantEvents_OnIsMutedChangedEventHandler)((p, muted) => seen.Add("muted " + muted)));
        bob.SetMute(true);
        conversation.RemoveParticipant(bob);

        Modality modality;
        Assert.False(host.Modalities.TryGetValue(ModalityTypes.ucModalityTypesContentSharing, out modality));
        host.Modalities.TryGetValue(ModalityTypes.ucModalityTypesInstantMessage, out modality);
        ((IInstantMessageModality)modality).SendMessage("hello", null);
        host.Modalities.TryGetValue(ModalityTypes.ucModalityTypesAudioVideo, out modality);
        var call = (IAVModality)modality;
        ComEvents.Add<_IAVModalityEvents_Event>(call, "OnModalityStateChanged",
            (_IAVModalityEvents_OnModalityStateChangedEventHandler)((m, o, n) => seen.Add(n.ToString())));
        AudioChannel audio = host.AudioVideo.AudioChannel;
        ComEvents.Add<_IChannelEvents_Event>(audio, "OnStateChanged",
            (_IChannelEvents_OnStateChangedEventHandler)((c, o, n) => seen.Add(n.ToString())));
        // The expected list shows Connect reporting connecting then connected, Start moving the
        // audio channel to send-receive, and Hold and Retrieve toggling between on hold and
        // connected.
        call.Connect(ModalityConnectOptions.ucConnectOptionsNone);
        audio.Start();
        call.Hold();
        call.Retrieve();
        // Ending reports the modality disconnecting, the channel inactive, the modality
        // disconnected, the conversation terminated and, last, its removal from the manager.
        conversation.End();

        Assert.Equal(new[]
        {
            "added", "added", "muted True", "removed", "ucConversationActive",
            "ucModalityConnecting", "ucModalityConnected", "ucChannelStateConnecting", "ucChannelStateSendReceive",
            "ucModalityOnHold", "ucModalityConnected", "ucModalityDisconnecting", "ucChannelStateInactive",
            "ucModalityDisconnected", "ucConversationTerminated", "removed conversation",
        }, seen.ToArray());
        // The message sent before the call is the only transcript line.
        Assert.Equal(new[] { "hello" }, host.Transcript);
        foreach (var source in new object[] { conversationManager, conversation, bob, call, audio })
            ComEvents.DisposeAll(source);
        Marshal.ReleaseComObject(client);
    }
}
