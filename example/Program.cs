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
        ComEvents.Add<_ILyncClientEvents_Event>(client, "OnStateChanged", stateChanged);
        ComEvents.Add<_ILyncClientEvents_Event>(client, "OnCredentialRequested", credentialRequested);
        ComEvents.Add<_ILyncClientEvents_Event>(client, "OnSignInDelayed", signInDelayed);
        ComEvents.Add<_ILyncClientEvents_Event>(client, "OnCapabilitiesChanged", capabilitiesChanged);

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
}
