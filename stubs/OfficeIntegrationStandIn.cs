/*
 * Stand-in for the client's COM server: its Office-integration entry point. UCOfficeIntegrationStandIn
 * derives from the library's UCOfficeIntegrationClass, so "new" gives a real runtime-callable
 * wrapper whose calls reach an OfficeIntegrationServer. The server hands out the running client's
 * objects and fires _IUCOfficeIntegrationEvents when that client shuts down.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace UCCollaborationLib.Stubs
{
    public class UCOfficeIntegrationStandIn : UCOfficeIntegrationClass, IConnectionPointContainer
    {
        [ThreadStatic] static OfficeIntegrationServer creating;

        static UCOfficeIntegrationStandIn()
        {
            ExtensibleClassFactory.RegisterObjectCreationCallback(aggregator =>
            {
                creating = new OfficeIntegrationServer();
                return Marshal.GetComInterfaceForObject(creating, typeof(IUCOfficeIntegration));
            });
        }

        /// <summary>Connects to the client that runs on this machine.</summary>
        public UCOfficeIntegrationStandIn(LyncClientStandIn runningClient)
        {
            Server = creating;
            creating = null;
            Server.Connect(runningClient);
        }

        /// <summary>The host's side of this entry point.</summary>
        public OfficeIntegrationServer Server { get; }

        void IConnectionPointContainer.FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) { Server.FindConnectionPoint(ref riid, out ppCP); }

        void IConnectionPointContainer.EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { Server.EnumConnectionPoints(out ppEnum); }
    }

    public sealed class OfficeIntegrationServer : ConnectionPointContainer, IUCOfficeIntegration
    {
        LyncClientStandIn client;

        internal OfficeIntegrationServer() : base(typeof(_IUCOfficeIntegrationEvents)) { }

        internal void Connect(LyncClientStandIn runningClient)
        {
            client = runningClient;
            client.Server.ShuttingDown += () => Fire<_IUCOfficeIntegrationEvents>(sink => sink.OnShuttingDown());
        }

        /// <summary>A signed-in client serves presence, contacts and conversations; otherwise nothing.</summary>
        public OIFeature GetSupportedFeatures(string _version)
        {
            CheckVersion(_version);
            return client.Server.State == ClientState.ucClientStateSignedIn
                ? OIFeature.ucOIFeaturePresence | OIFeature.ucOIFeatureContacts | OIFeature.ucOIFeatureConversations
                : OIFeature.ucOIFeatureNone;
        }

        public object GetInterface(string _version, OIInterface _interface)
        {
            CheckVersion(_version);
            switch (_interface)
            {
                case OIInterface.ucOIInterfaceClient: return client;
                case OIInterface.ucOIInterfaceContactManager: return client.ContactManager;
                case OIInterface.ucOIInterfaceSelf: return client.Self;
                default: throw new COMException("No such interface: " + _interface, HResults.E_INVALIDARG);
            }
        }

        static void CheckVersion(string version)
        {
            Version parsed;
            if (!Version.TryParse(version, out parsed))
                throw new COMException("Not a version: " + version, HResults.E_INVALIDARG);
        }

        public string GetAuthenticationInfo(string _version) { throw new NotImplementedException(); }
    }
}
