/*
 * Stand-in for the client's COM server: its automation object and conversation windows, its
 * utilities and named property lists, and its previous-conversations and voice-mail stores. State
 * is kept in memory; windows fire _IConversationWindowEvents, and the stores fire
 * _IPreviousConversationsManagerEvents or _IVoiceMailsManagerEvents.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace UCCollaborationLib.Stubs
{
    public sealed class AutomationServer : Automation
    {
        readonly LyncClientServer client;
        readonly Dictionary<Conversation, ConversationWindowServer> windows = new Dictionary<Conversation, ConversationWindowServer>();

        internal AutomationServer(LyncClientServer client) { this.client = client; }

        /// <summary>The conversation windows open now.</summary>
        public IReadOnlyCollection<ConversationWindowServer> Windows { get { return windows.Values; } }

        /// <summary>Opens a window on a new conversation with the given people, in the given modes.</summary>
        public ConversationWindow StartConversation(AutomationModalities _conversationModes, string[] _participantUris, AutomationModalitySettings[] _contextTypes, object[] _contextDatas)
        {
            if (client.State != ClientState.ucClientStateSignedIn)
                throw new COMException("Only a signed-in user starts conversations.", HResults.E_UNEXPECTED);
            _contextTypes = _contextTypes ?? new AutomationModalitySettings[0];
            if (_participantUris == null || _participantUris.Length == 0 || _contextTypes.Length != (_contextDatas ?? new object[0]).Length)
                throw new COMException("Participants and one datum per context type are needed.", HResults.E_INVALIDARG);
            var conversation = (ConversationServer)client.ConversationManager.AddConversation();
            foreach (var uri in _participantUris)
                conversation.AddParticipant(client.ContactManager.GetContactByUri(uri));
            int subject = Array.IndexOf(_contextTypes, AutomationModalitySettings.uiaConversationContextSubject);
            if (subject >= 0)
                conversation.SetProperty(ConversationProperty.ucConversationSubject, _contextDatas[subject], null, null);
            if ((_conversationModes & AutomationModalities.uiaConversationModeAudio) != 0)
                conversation.AudioVideo.Connect(ModalityConnectOptions.ucConnectOptionsNone, null, null);
            int message = Array.IndexOf(_contextTypes, AutomationModalitySettings.uiaConversationContextFirstInstantMessage);
            if ((_conversationModes & AutomationModalities.uiaConversationModeInstantMessage) != 0)
            {
                if (message >= 0)
                    conversation.InstantMessage.SendMessage((string)_contextDatas[message], null, ModalityConnectOptions.ucConnectOptionsNone, null, null);
                else
                    conversation.InstantMessage.Connect(ModalityConnectOptions.ucConnectOptionsNone, null, null);
            }
            return Open(conversation);
        }

        /// <summary>The window of a conversation of this client, opened if it has none.</summary>
        public ConversationWindow GetConversationWindow(Conversation _conversation)
        {
            if (!client.ConversationManager.Conversations.Contains(_conversation))
                throw new COMException("Not a conversation of this client.", HResults.E_INVALIDARG);
            ConversationWindowServer window;
            return windows.TryGetValue(_conversation, out window) ? window : Open((ConversationServer)_conversation);
        }

        ConversationWindow Open(ConversationServer conversation)
        {
            var window = new ConversationWindowServer(this, conversation);
            windows.Add(conversation, window);
            return window;
        }

        internal void Closed(ConversationWindowServer window) { windows.Remove(window.Conversation); }

        internal ConversationWindowExtensionSize? ExtensionSize(string applicationId)
        {
            Guid appGuid;
            ConversationWindowExtensionSize size;
            return Guid.TryParse(applicationId, out appGuid) && client.ExtensibilityWindows.TryGetValue(appGuid, out size) ? size : (ConversationWindowExtensionSize?)null;
        }

        /// <summary>
        /// These four members throw NotImplementedException in this stub, whereas the real client
        /// opens its add-contact wizard, joins a meeting by its URL, and starts or joins
        /// conversations asynchronously.
        /// </summary>
        public void LaunchAddContactWizard(string _contactEmail = "0") { throw new NotImplementedException(); }
        public ConversationWindow JoinConference(string _conferenceUrl) { throw new NotImplementedException(); }
        public AsynchronousOperation StartConversationEx(AutomationModalities _conversationModes, string[] _participantUris, AutomationModalitySettings[] _contextTypes, object[] _contextDatas, object _callback, object _state) { throw new NotImplementedException(); }
        public AsynchronousOperation JoinConferenceEx(string _conferenceUrl, int _parentHWND, object _callback, object _state) { throw new NotImplementedException(); }
    }

    public sealed class ConversationWindowServer : ConnectionPointContainer, ConversationWindow
    {
        readonly AutomationServer automation;
        readonly List<string> extensions = new List<string>();

        internal ConversationWindowServer(AutomationServer automation, ConversationServer conversation) : base(typeof(_IConversationWindowEvents))
        {
            this.automation = automation;
            Conversation = conversation;
        }

        public ConversationServer Conversation { get; }
        public bool IsOpen { get; private set; } = true;
        public int Left { get; private set; }
        public int Top { get; private set; }
        /// <summary>
        /// The size starts at a fixed 640 by 480 and changes only through Resize, whereas the real
        /// client reports the size of the window on screen.
        /// </summary>
        public int Width { get; private set; } = 640;
        public int Height { get; private set; } = 480;
        /// <summary>The window that this one is docked in, or 0.</summary>
        public int Parent { get; private set; }
        /// <summary>The applications whose extensibility windows are open in this window.</summary>
        public IReadOnlyList<string> Extensions { get { return extensions; } }

        /// <summary>A docked window takes its place from its parent.</summary>
        public void Move(int _left, int _top)
        {
            Expect(Parent == 0, "A docked window can't be moved.");
            Left = _left;
            Top = _top;
        }

        public void Resize(int _width, int _height)
        {
            Expect(Parent == 0, "A docked window can't be resized.");
            if (_width <= 0 || _height <= 0)
                throw new COMException("A window needs a positive size.", HResults.E_INVALIDARG);
            Width = _width;
            Height = _height;
        }

        public void Dock(int _parentHWND)
        {
            ExpectOpen();
            if (_parentHWND == 0)
                throw new COMException("A parent window is required.", HResults.E_INVALIDARG);
            Parent = _parentHWND;
        }

        public void Undock()
        {
            Expect(Parent != 0, "The window is not docked.");
            Parent = 0;
        }

        /// <summary>Closing the window ends its conversation.</summary>
        public void Close()
        {
            ExpectOpen();
            IsOpen = false;
            automation.Closed(this);
            if (Conversation.State != ConversationState.ucConversationTerminated)
                Conversation.End();
        }

        /// <summary>Shows a registered application in the window, which asks for the size that the application set.</summary>
        public AsynchronousOperation OpenExtensibilityWindow(string _applicationId, object _callback, object _state)
        {
            ExpectOpen();
            var size = automation.ExtensionSize(_applicationId);
            if (size == null)
                throw new COMException("No extensibility window is registered for " + _applicationId, HResults.E_INVALIDARG);
            extensions.Add(_applicationId);
            Fire<_IConversationWindowEvents>(sink => sink.OnNeedsSizeChange(this, size.Value));
            // The operation is returned as already done, and the callback and state are never
            // used, whereas the real client completes the request later and calls back through the
            // callback.
            return new Operation();
        }

        public void FlashExtensibilityWindow(string _applicationId, bool _flash = true)
        {
            if (!extensions.Contains(_applicationId))
                throw new COMException("The extensibility window is not open: " + _applicationId, HResults.E_INVALIDARG);
            if (_flash)
                Fire<_IConversationWindowEvents>(sink => sink.OnNeedsAttention(this));
        }

        void ExpectOpen()
        {
            if (!IsOpen)
                throw new COMException("The window is closed.", HResults.E_UNEXPECTED);
        }

        void Expect(bool condition, string message)
        {
            ExpectOpen();
            if (!condition)
                throw new COMException(message, HResults.E_UNEXPECTED);
        }

        /// <summary>
        /// Both throw NotImplementedException in this stub, whereas the real window moves and
        /// resizes in one call, and closes an application's extensibility window.
        /// </summary>
        public void MoveAndResize(int _left, int _top, int _width, int _height) { throw new NotImplementedException(); }
        public void CloseExtensibilityWindow(string _applicationId) { throw new NotImplementedException(); }

        public event _IConversationWindowEvents_OnNeedsSizeChangeEventHandler OnNeedsSizeChange { add { ComEvents.Add<_IConversationWindowEvents_Event>(this, nameof(OnNeedsSizeChange), value); } remove { ComEvents.Remove<_IConversationWindowEvents_Event>(this, nameof(OnNeedsSizeChange), value); } }
        public event _IConversationWindowEvents_OnNeedsAttentionEventHandler OnNeedsAttention { add { ComEvents.Add<_IConversationWindowEvents_Event>(this, nameof(OnNeedsAttention), value); } remove { ComEvents.Remove<_IConversationWindowEvents_Event>(this, nameof(OnNeedsAttention), value); } }
    }

    public sealed class UtilitiesServer : Utilities
    {
        readonly LyncClientServer client;

        internal UtilitiesServer(LyncClientServer client) { this.client = client; }

        /// <summary>The previous conversations that the last search found.</summary>
        public Conversation[] Found { get; private set; } = new Conversation[0];

        public NamedPropertyList CreateNamedPropertyList() { return new NamedPropertyListServer(); }

        /// <summary>Only the search for previous conversations is served, and it needs a contact.</summary>
        public bool CanInvoke(UtilitiesAction _utilitiesAction, object _actionContext)
        {
            return _utilitiesAction == UtilitiesAction.ucUtilitiesActionFindPreviousConverstations && _actionContext is Contact;
        }

        /// <summary>Finds the ended conversations that the contact took part in.</summary>
        public AsynchronousOperation FindPreviousConversations(object _context, object _utilitiesCallback, object _state)
        {
            if (!CanInvoke(UtilitiesAction.ucUtilitiesActionFindPreviousConverstations, _context))
                throw new COMException("Previous conversations are found by contact.", HResults.E_INVALIDARG);
            Found = client.PreviousConversations.Conversations.Items.Cast<ConversationServer>()
                .Where(conversation => conversation.Participants.Any(p => ((ParticipantServer)p).Contact == _context)).ToArray<Conversation>();
            // The search runs at once over the in-memory store and leaves its result in Found,
            // with the callback and state unused, whereas the real client searches asynchronously
            // and reports through the callback.
            return new Operation();
        }

        /// <summary>
        /// These throw NotImplementedException in this stub, whereas the real client carries out
        /// each named action.
        /// </summary>
        public void SetAsDefaultProvider() { throw new NotImplementedException(); }
        public void ShowPropertiesDialog(object _context) { throw new NotImplementedException(); }
        public AsynchronousOperation AddToExternalContacts(Contact _contactContext, object _utilitiesCallback, object _state) { throw new NotImplementedException(); }
        public AsynchronousOperation ComposeEmail(object _to, string _subject, object _utilitiesCallback, object _state) { throw new NotImplementedException(); }
        public AsynchronousOperation ScheduleMeeting(object _paticipants, string _subject, object _utilitiesCallback, object _state) { throw new NotImplementedException(); }
    }

    public sealed class NamedPropertyListServer : NamedPropertyList
    {
        readonly List<KeyValuePair<string, object>> properties = new List<KeyValuePair<string, object>>();

        public void Add(string _propertyID, object _propertyValue)
        {
            object existing;
            if (string.IsNullOrEmpty(_propertyID) || TryGetValue(_propertyID, out existing))
                throw new COMException("A new property id is required: " + _propertyID, HResults.E_INVALIDARG);
            properties.Add(new KeyValuePair<string, object>(_propertyID, _propertyValue));
        }

        public bool TryGetValue(string _propertyID, out object _propertyValue)
        {
            int index = properties.FindIndex(property => property.Key == _propertyID);
            _propertyValue = index < 0 ? null : properties[index].Value;
            return index >= 0;
        }

        /// <summary>
        /// These four throw NotImplementedException in this stub, whereas the real list empties
        /// itself, removes an entry, and reads an id or a value by index.
        /// </summary>
        public void Clear() { throw new NotImplementedException(); }
        public void RemoveAt(int _index) { throw new NotImplementedException(); }
        public string GetIDAt(int _index) { throw new NotImplementedException(); }
        public object GetValueAt(int _index) { throw new NotImplementedException(); }
    }

    /// <summary>The user's two stores: ended conversations, and voice mails.</summary>
    public sealed class PreviousConversationsManagerDictionaryServer : IPreviousConversationsManagerDictionary
    {
        internal PreviousConversationsManagerDictionaryServer(ConversationManagerServer conversationManager)
        {
            conversationManager.Ended += conversation => Conversations.Add(conversation);
        }

        public PreviousConversationsManagerServer Conversations { get; } = new PreviousConversationsManagerServer(PreviousConversationsType.ucPreviousConversationsTypeConversations);
        public PreviousConversationsManagerServer VoiceMails { get; } = new PreviousConversationsManagerServer(PreviousConversationsType.ucPreviousConversationsTypeVoiceMails);

        public bool TryGetValue(PreviousConversationsType _type, out PreviousConversationsManager _pastConversations)
        {
            _pastConversations = _type == PreviousConversationsType.ucPreviousConversationsTypeConversations ? Conversations
                : _type == PreviousConversationsType.ucPreviousConversationsTypeVoiceMails ? VoiceMails : null;
            return _pastConversations != null;
        }

        /// <summary>
        /// These throw NotImplementedException in this stub, so only TryGetValue serves lookups,
        /// whereas the real dictionary reads keys and values by index and answers ContainsKey.
        /// </summary>
        public PreviousConversationsType GetKeyAt(int _index) { throw new NotImplementedException(); }
        public PreviousConversationsManager GetValueAt(int _index) { throw new NotImplementedException(); }
        public bool ContainsKey(PreviousConversationsType _type) { throw new NotImplementedException(); }
    }

    /// <summary>
    /// A store of past items: ended conversations, or voice mails. The conversation store reports
    /// through _IPreviousConversationsManagerEvents, the voice-mail store through _IVoiceMailsManagerEvents.
    /// </summary>
    public sealed class PreviousConversationsManagerServer : ConnectionPointContainer, PreviousConversationsManager
    {
        readonly List<object> items = new List<object>();

        internal PreviousConversationsManagerServer(PreviousConversationsType type)
            : base(type == PreviousConversationsType.ucPreviousConversationsTypeVoiceMails ? typeof(_IVoiceMailsManagerEvents) : typeof(_IPreviousConversationsManagerEvents))
        {
            Type = type;
        }

        public PreviousConversationsType Type { get; }
        public bool IsConnected { get; private set; }
        /// <summary>Items that arrived since the last Reset.</summary>
        public int NewItemCount { get; private set; }
        public IReadOnlyList<object> Items { get { return items; } }
        bool IsVoiceMails { get { return Type == PreviousConversationsType.ucPreviousConversationsTypeVoiceMails; } }

        public void Connect()
        {
            if (IsConnected)
                throw new COMException("The store is already connected.", HResults.E_UNEXPECTED);
            IsConnected = true;
            if (IsVoiceMails)
                Fire<_IVoiceMailsManagerEvents>(sink => sink.OnConnectionStateChanged(this, true));
            else
                Fire<_IPreviousConversationsManagerEvents>(sink => sink.OnConnectionStateChanged(this, true));
        }

        /// <summary>Marks every item seen.</summary>
        public void Reset()
        {
            if (!IsConnected)
                throw new COMException("The store is not connected.", HResults.E_UNEXPECTED);
            NewItemCount = 0;
            RaiseCount();
        }

        /// <summary>An item arrives in the store: a conversation that ended, or a voice mail.</summary>
        public void Add(object item)
        {
            items.Add(item);
            NewItemCount++;
            if (IsVoiceMails)
                Fire<_IVoiceMailsManagerEvents>(sink => sink.OnVoiceMailsAdded(this, new[] { item }));
            else
                Fire<_IPreviousConversationsManagerEvents>(sink => sink.OnItemsAdded(this, new PreviousConversationCollectionServer(item)));
            RaiseCount();
        }

        void RaiseCount()
        {
            if (IsVoiceMails)
                Fire<_IVoiceMailsManagerEvents>(sink => sink.OnNewVoiceMailCountSinceLastResetChanged(this, NewItemCount));
            else
                Fire<_IPreviousConversationsManagerEvents>(sink => sink.OnNewItemCountSinceLastResetChanged(this, NewItemCount));
        }

        /// <summary>
        /// Both throw NotImplementedException in this stub, whereas the real store fetches its
        /// unread items or all its items asynchronously.
        /// </summary>
        public AsynchronousOperation GetUnreadItems(object _previousConversationsManagerCallback, object _state) { throw new NotImplementedException(); }
        public AsynchronousOperation GetAllItems(object _previousConversationsManagerCallback, object _state) { throw new NotImplementedException(); }

        public event _IPreviousConversationsManagerEvents_OnConnectionStateChangedEventHandler OnConnectionStateChanged { add { ComEvents.Add<_IPreviousConversationsManagerEvents_Event>(this, nameof(OnConnectionStateChanged), value); } remove { ComEvents.Remove<_IPreviousConversationsManagerEvents_Event>(this, nameof(OnConnectionStateChanged), value); } }
        public event _IPreviousConversationsManagerEvents_OnNewItemCountSinceLastResetChangedEventHandler OnNewItemCountSinceLastResetChanged { add { ComEvents.Add<_IPreviousConversationsManagerEvents_Event>(this, nameof(OnNewItemCountSinceLastResetChanged), value); } remove { ComEvents.Remove<_IPreviousConversationsManagerEvents_Event>(this, nameof(OnNewItemCountSinceLastResetChanged), value); } }
        public event _IPreviousConversationsManagerEvents_OnItemsAddedEventHandler OnItemsAdded { add { ComEvents.Add<_IPreviousConversationsManagerEvents_Event>(this, nameof(OnItemsAdded), value); } remove { ComEvents.Remove<_IPreviousConversationsManagerEvents_Event>(this, nameof(OnItemsAdded), value); } }
        public event _IPreviousConversationsManagerEvents_OnItemsRemovedEventHandler OnItemsRemoved { add { ComEvents.Add<_IPreviousConversationsManagerEvents_Event>(this, nameof(OnItemsRemoved), value); } remove { ComEvents.Remove<_IPreviousConversationsManagerEvents_Event>(this, nameof(OnItemsRemoved), value); } }
        public event _IPreviousConversationsManagerEvents_OnItemsModifiedEventHandler OnItemsModified { add { ComEvents.Add<_IPreviousConversationsManagerEvents_Event>(this, nameof(OnItemsModified), value); } remove { ComEvents.Remove<_IPreviousConversationsManagerEvents_Event>(this, nameof(OnItemsModified), value); } }
    }

    public sealed class PreviousConversationCollectionServer : IPreviousConversationCollection
    {
        readonly object[] items;

        internal PreviousConversationCollectionServer(params object[] items) { this.items = items; }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    /// <summary>A voice mail that a caller left.</summary>
    public sealed class VoiceMailServer
    {
        public VoiceMailServer(Contact from) { From = from; }

        public Contact From { get; }
    }
}
