using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UCCollaborationLib;
using UCCollaborationLib.Stubs;
using Xunit;

public class ClientTests
{
    [Fact]
    public void SignInLifecycle_ReportsEachStateAndAnswersTheCredentialRequest()
    {
        var client = new LyncClientStandIn();
        var states = new List<ClientState>();
        _ILyncClientEvents_OnStateChangedEventHandler stateChanged = (source, oldState, newState) => states.Add(newState);
        _ILyncClientEvents_OnCredentialRequestedEventHandler credentialRequested =
            (source, request) => request.Submit(@"CONTOSO\ada", "secret", false);
        ComEvents.Add<_ILyncClientEvents_Event>(client, "OnStateChanged", stateChanged);
        ComEvents.Add<_ILyncClientEvents_Event>(client, "OnCredentialRequested", credentialRequested);

        client.Initialize("Tests");
        client.SignIn("sip:ada@contoso.com");
        Assert.Equal(@"CONTOSO\ada", client.Server.Account);
        var appGuid = Guid.NewGuid();
        // The id goes in as a braced string, but Registrations is looked up by the Guid itself, so
        // the assertion passes only if the string is read back as the same Guid.
        client.CreateApplicationRegistration(appGuid.ToString("B"), "Tests").AddRegistration();
        Assert.Equal("Tests", client.Server.Registrations[appGuid]);
        client.SignOut();
        client.Shutdown();

        Assert.Equal(new[]
        {
            ClientState.ucClientStateInitializing, ClientState.ucClientStateSignedOut,
            ClientState.ucClientStateSigningIn, ClientState.ucClientStateSignedIn,
            ClientState.ucClientStateSigningOut, ClientState.ucClientStateSignedOut,
            ClientState.ucClientStateShuttingDown, ClientState.ucClientStateUninitialized,
        }, states.ToArray());
        ComEvents.Remove<_ILyncClientEvents_Event>(client, "OnCredentialRequested", credentialRequested);
        ComEvents.Remove<_ILyncClientEvents_Event>(client, "OnStateChanged", stateChanged);
        // Zero connections on the client's event point show that both removals unadvised what the
        // two Add calls advised.
        Assert.Equal(0, client.Server.PointOf(typeof(_ILyncClientEvents)).Count);
        Marshal.ReleaseComObject(client);
    }
}
