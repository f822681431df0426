/*
 * Stand-in for the client's COM server: the client object. LyncClientStandIn derives from the
 * library's LyncClientClass, so "new" gives a real runtime-callable wrapper whose extern members
 * reach a LyncClientServer through COM marshaling. The server keeps the sign-in state in memory
 * and fires _ILyncClientEvents on each change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace UCCollaborationLib.Stubs
{
    public class LyncClientStandIn : LyncClientClass, IConnectionPointContainer
    {
        [ThreadStatic] static LyncClientServer creating;

        static LyncClientStandIn()
        {
            ExtensibleClassFactory.RegisterObjectCreationCallback(aggregator =>
            {
                creating = new LyncClientServer();
                return Marshal.GetComInterfaceForObject(creating, typeof(ILyncClient));
            });
        }

        public LyncClientStandIn()
        {
            Server = creating;
            creating = null;
            Server.Client = this;
        }

        /// <summary>The host's side of this client.</summary>
        public LyncClientServer Server { get; }
        /// <summary>The client's contact manager, as the host hands it out.</summary>
        public ContactManagerServer ContactManager { get { return Server.ContactManager; } }
        /// <summary>The client's conversation manager, as the host hands it out.</summary>
        public ConversationManagerServer ConversationManager { get { return Server.ConversationManager; } }
        /// <summary>The signed-in user's self object, as the host hands it out.</summary>
        public SelfServer Self { get { return Server.Self; } }
        /// <summary>The client's automation object, as the host hands it out.</summary>
        public AutomationServer Automation { get { return Server.Automation; } }
        /// <summary>The client's utilities object, as the host hands it out.</summary>
        public UtilitiesServer Utilities { get { return Server.Utilities; } }
        /// <summary>The user's previous-conversation and voice-mail stores, as the host hands them out.</summary>
        public PreviousConversationsManagerDictionaryServer PreviousConversations { get { return Server.PreviousConversations; } }

        void IConnectionPointContainer.FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) { Server.FindConnectionPoint(ref riid, out ppCP); }

        void IConnectionPointContainer.EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { Server.EnumConnectionPoints(out ppEnum); }
    }

    public sealed class LyncClientServer : ConnectionPointContainer, LyncClient
    {
        const string Omitted = "0";
        readonly Dictionary<Guid, string> registrations = new Dictionary<Guid, string>();
        readonly Dictionary<Guid, ConversationWindowExtensionSize> extensibilityWindows = new Dictionary<Guid, ConversationWindowExtensionSize>();
        readonly Dictionary<string, DelegatorClientServer> delegators = new Dictionary<string, DelegatorClientServer>(StringComparer.OrdinalIgnoreCase);

        internal LyncClientServer() : base(typeof(_ILyncClientEvents))
        {
            Self = new SelfServer(this);
            Automation = new AutomationServer(this);
            Utilities = new UtilitiesServer(this);
            PreviousConversations = new PreviousConversationsManagerDictionaryServer(ConversationManager);
        }

        /// <summary>Raised as the client starts to shut down.</summary>
        internal event Action ShuttingDown;

        /// <summary>The wrapper that users hold; events name it as their source.</summary>
        public LyncClient Client { get; internal set; }
        public ClientState State { get; private set; } = ClientState.ucClientStateUninitialized;
        public string ClientName { get; private set; }
        public string UserUri { get; private set; }
        public string Account { get; private set; }
        public IReadOnlyDictionary<Guid, string> Registrations { get { return registrations; } }
        public ContactManagerServer ContactManager { get; } = new ContactManagerServer();
        public ConversationManagerServer ConversationManager { get; } = new ConversationManagerServer();
        public SelfServer Self { get; }
        public AutomationServer Automation { get; }
        public UtilitiesServer Utilities { get; }
        public PreviousConversationsManagerDictionaryServer PreviousConversations { get; }
        /// <summary>The extensibility-window size that each registered application asked for.</summary>
        public IReadOnlyDictionary<Guid, ConversationWindowExtensionSize> ExtensibilityWindows { get { return extensibilityWindows; } }
        /// <summary>The clients of the people who delegated their calls to this user, by their URI.</summary>
        public IReadOnlyDictionary<string, DelegatorClientServer> Delegators { get { return delegators; } }

        public AsynchronousOperation Initialize(string _clientName, string _version, string _clientShortName, string _clientNameAbbreviation, string _clientLongName, SupportedFeatures _supportedFeatures, object _CommunicatorClientCallback, object _state)
        {
            Expect(ClientState.ucClientStateUninitialized);
            ClientName = _clientName;
            ChangeState(ClientState.ucClientStateInitializing);
            Fire<_ILyncClientEvents>(sink => sink.OnCapabilitiesChanged(Client, _supportedFeatures));
            ChangeState(ClientState.ucClientStateSignedOut);
            return new Operation();
        }

        public AsynchronousOperation SignIn(string _userUri, string _domainAndUsername, string _password, object _CommunicatorClientCallback, object _state)
        {
            Expect(ClientState.ucClientStateSignedOut);
            if (string.IsNullOrEmpty(_userUri) || _userUri == Omitted)
                throw new ArgumentException("A user URI is required.", nameof(_userUri));
            UserUri = _userUri;
            ChangeState(ClientState.ucClientStateSigningIn);
            // Any non-empty password other than "0" completes sign-in at once with no credential
            // check, unlike the real client, which authenticates the user against the server
            // before reaching the signed-in state.
            if (!string.IsNullOrEmpty(_password) && _password != Omitted)
                CompleteSignIn(_domainAndUsername == Omitted ? _userUri : _domainAndUsername);
            else
            {
                Fire<_ILyncClientEvents>(sink => sink.OnSignInDelayed(Client, 0, "Waiting for credentials for " + _userUri));
                var request = new CredentialRequest(this);
                Fire<_ILyncClientEvents>(sink => sink.OnCredentialRequested(Client, request));
            }
            return new Operation();
        }

        public AsynchronousOperation SignOut(object _CommunicatorClientCallback, object _state)
        {
            Expect(ClientState.ucClientStateSignedIn);
            ChangeState(ClientState.ucClientStateSigningOut);
            RemoveDelegators();
            UserUri = Account = null;
            ChangeState(ClientState.ucClientStateSignedOut);
            return new Operation();
        }

        public AsynchronousOperation Shutdown(object _CommunicatorClientCallback, object _state)
        {
            if (State == ClientState.ucClientStateUninitialized)
                throw new COMException("The client is not initialized.", HResults.E_UNEXPECTED);
            ShuttingDown?.Invoke();
            ChangeState(ClientState.ucClientStateShuttingDown);
            RemoveDelegators();
            UserUri = Account = null;
            registrations.Clear();
            ChangeState(ClientState.ucClientStateUninitialized);
            return new Operation();
        }

        public ApplicationRegistration CreateApplicationRegistration(string _appGuid, string _appName)
        {
            return new Registration(this, new Guid(_appGuid), _appName);
        }

        /// <summary>Someone delegates their calls to the signed-in user: the client signs in for them too.</summary>
        public void AddDelegator(string delegatorUri)
        {
            Expect(ClientState.ucClientStateSignedIn);
            if (string.IsNullOrEmpty(delegatorUri) || delegators.ContainsKey(delegatorUri))
                throw new COMException("Not a new delegator: " + delegatorUri, HResults.E_INVALIDARG);
            var delegator = new DelegatorClientServer(delegatorUri);
            delegators.Add(delegatorUri, delegator);
            Fire<_ILyncClientEvents>(sink => sink.OnDelegatorClientAdded(Client, delegatorUri));
            delegator.ChangeState(ClientState.ucClientStateSigningIn);
            delegator.ChangeState(ClientState.ucClientStateSignedIn);
        }

        /// <summary>A delegation ends: the client signs out for the delegator.</summary>
        public void RemoveDelegator(string delegatorUri)
        {
            DelegatorClientServer delegator;
            if (delegatorUri == null || !delegators.TryGetValue(delegatorUri, out delegator))
                throw new COMException("Not a delegator: " + delegatorUri, HResults.E_INVALIDARG);
            delegator.ChangeState(ClientState.ucClientStateSigningOut);
            delegator.ChangeState(ClientState.ucClientStateSignedOut);
            delegators.Remove(delegatorUri);
            Fire<_ILyncClientEvents>(sink => sink.OnDelegatorClientRemoved(Client, delegatorUri));
        }

        void RemoveDelegators()
        {
            foreach (var uri in delegators.Keys.ToList())
                RemoveDelegator(uri);
        }

        internal void CompleteSignIn(string account)
        {
            Expect(ClientState.ucClientStateSigningIn);
            Account = account;
            ChangeState(ClientState.ucClientStateSignedIn);
        }

        internal void CancelSignIn()
        {
            Expect(ClientState.ucClientStateSigningIn);
            UserUri = null;
            ChangeState(ClientState.ucClientStateSignedOut);
        }

        void Expect(ClientState state)
        {
            if (State != state)
                throw new COMException("The client is " + State + ", not " + state + ".", HResults.E_UNEXPECTED);
        }

        void ChangeState(ClientState newState)
        {
            var oldState = State;
            State = newState;
            Fire<_ILyncClientEvents>(sink => sink.OnStateChanged(Client, oldState, newState));
        }

        public event _ILyncClientEvents_OnStateChangedEventHandler OnStateChanged { add { ComEvents.Add<_ILyncClientEvents_Event>(this, nameof(OnStateChanged), value); } remove { ComEvents.Remove<_ILyncClientEvents_Event>(this, nameof(OnStateChanged), value); } }
        public event _ILyncClientEvents_OnNotificationReceivedEventHandler OnNotificationReceived { add { ComEvents.Add<_ILyncClientEvents_Event>(this, nameof(OnNotificationReceived), value); } remove { ComEvents.Remove<_ILyncClientEvents_Event>(this, nameof(OnNotificationReceived), value); } }
        public event _ILyncClientEvents_OnCredentialRequestedEventHandler OnCredentialRequested { add { ComEvents.Add<_ILyncClientEvents_Event>(this, nameof(OnCredentialRequested), value); } remove { ComEvents.Remove<_ILyncClientEvents_Event>(this, nameof(OnCredentialRequested), value); } }
        public event _ILyncClientEvents_OnSignInDelayedEventHandler OnSignInDelayed { add { ComEvents.Add<_ILyncClientEvents_Event>(this, nameof(OnSignInDelayed), value); } remove { ComEvents.Remove<_ILyncClientEvents_Event>(this, nameof(OnSignInDelayed), value); } }
        public event _ILyncClientEvents_OnCapabilitiesChangedEventHandler OnCapabilitiesChanged { add { ComEvents.Add<_ILyncClientEvents_Event>(this, nameof(OnCapabilitiesChanged), value); } remove { ComEvents.Remove<_ILyncClientEvents_Event>(this, nameof(OnCapabilitiesChanged), value); } }
        public event _ILyncClientEvents_OnDelegatorClientAddedEventHandler OnDelegatorClientAdded { add { ComEvents.Add<_ILyncClientEvents_Event>(this, nameof(OnDelegatorClientAdded), value); } remove { ComEvents.Remove<_ILyncClientEvents_Event>(this, nameof(OnDelegatorClientAdded), value); } }
        public event _ILyncClientEvents_OnDelegatorClientRemovedEventHandler OnDelegatorClientRemoved { add { ComEvents.Add<_ILyncClientEvents_Event>(this, nameof(OnDelegatorClientRemoved), value); } remove { ComEvents.Remove<_ILyncClientEvents_Event>(this, nameof(OnDelegatorClientRemoved), value); } }

        sealed class CredentialRequest : CredentialRequestedEventData
        {
            readonly LyncClientServer server;
            bool answered;

            internal CredentialRequest(LyncClientServer server) { this.server = server; }

            /// <summary>
            /// Submit in this stub accepts any non-empty password without checking it, ignores
            /// _savePassword, and takes the given domain and user name as the account. The real
            /// client passes these credentials on to the server for authentication.
            /// </summary>
            public void Submit(string _domainAndUsername, string _password, bool _savePassword)
            {
                if (string.IsNullOrEmpty(_password))
                    throw new ArgumentException("A password is required.", nameof(_password));
                Answer();
                server.CompleteSignIn(_domainAndUsername);
            }

            public void Cancel(bool _cancelForWholeSession)
            {
                Answer();
                server.CancelSignIn();
            }

            void Answer()
            {
                if (answered)
                    throw new COMException("The request was already answered.", HResults.E_UNEXPECTED);
                answered = true;
            }
        }

        sealed class Registration : ApplicationRegistration
        {
            readonly LyncClientServer server;
            readonly Guid appGuid;
            readonly string appName;

            internal Registration(LyncClientServer server, Guid appGuid, string appName)
            {
                this.server = server;
                this.appGuid = appGuid;
                this.appName = appName;
            }

            public void AddRegistration() { server.registrations[appGuid] = appName; }

            public void RemoveRegistration() { server.registrations.Remove(appGuid); }

            /// <summary>
            /// This stub ignores both URLs and records only the requested window size. The real
            /// client uses the URLs to load the extension's content into the conversation window.
            /// </summary>
            public void SetExtensibilityWindowProperties(string _intrnalUrl, string _externalUrl, ConversationWindowExtensionSize _windowSize)
            {
                server.extensibilityWindows[appGuid] = _windowSize;
            }
        }
    }

    /// <summary>The client that signs in for a delegator; it fires _IDelegatorClientEvents.</summary>
    public sealed class DelegatorClientServer : ConnectionPointContainer, IClient
    {
        internal DelegatorClientServer(string uri) : base(typeof(_IDelegatorClientEvents)) { Uri = uri; }

        public string Uri { get; }
        public ClientState State { get; private set; } = ClientState.ucClientStateSignedOut;

        internal void ChangeState(ClientState newState)
        {
            var oldState = State;
            State = newState;
            Fire<_IDelegatorClientEvents>(sink => sink.OnStateChanged(this, oldState, newState));
        }
    }

    /// <summary>A finished operation: the stand-in completes every call before it returns.</summary>
    public sealed class Operation : AsynchronousOperation
    {
        /// <summary>
        /// Cancelling always throws NotImplementedException in this stub. The library's operation
        /// object asks the client to cancel the pending request instead.
        /// </summary>
        public void CancelOperation() { throw new NotImplementedException(); }
    }

    /// <summary>The COM errors that the stand-in's objects fail with.</summary>
    static class HResults
    {
        internal const int E_ACCESSDENIED = unchecked((int)0x80070005);
        internal const int E_INVALIDARG = unchecked((int)0x80070057);
        internal const int E_UNEXPECTED = unchecked((int)0x8000FFFF);
        internal const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
    }
}
