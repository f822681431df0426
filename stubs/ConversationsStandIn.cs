/*
 * Stand-in for the client's COM server: the conversation manager, conversations, participants,
 * the instant-message and audio/video modalities with their audio and video channels, the
 * conversation contexts and the conversation history. State is kept in memory; each change fires
 * the matching _IXxxEvents method on the object's connection point, and the events that the
 * coclass interfaces declare bind through ComEvents.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace UCCollaborationLib.Stubs
{
    public sealed class ConversationManagerServer : ConnectionPointContainer, ConversationManager
    {
        readonly List<Conversation> conversations = new List<Conversation>();

        internal ConversationManagerServer() : base(typeof(_IConversationManagerEvents)) { History = new ConversationHistoryServer(this); }

        public IReadOnlyList<Conversation> Conversations { get { return conversations; } }
        /// <summary>The saved history of the user's conversations.</summary>
        public ConversationHistoryServer History { get; }

        public Conversation AddConversation()
        {
            var conversation = new ConversationServer(this);
            conversations.Add(conversation);
            Fire<_IConversationManagerEvents>(sink => sink.OnConversationAdded(this, conversation));
            return conversation;
        }

        /// <summary>Raised when a conversation has ended and left the manager.</summary>
        internal event Action<ConversationServer> Ended;

        internal void Remove(ConversationServer conversation)
        {
            conversations.Remove(conversation);
            Fire<_IConversationManagerEvents>(sink => sink.OnConversationRemoved(this, conversation));
            Ended?.Invoke(conversation);
        }

        /// <summary>
        /// In this stub joining a conference throws NotImplementedException, whereas the real
        /// conversation manager carries out the call.
        /// </summary>
        public Conversation JoinConference(string _conferenceUrl) { throw new NotImplementedException(); }

        public event _IConversationManagerEvents_OnConversationAddedEventHandler OnConversationAdded { add { ComEvents.Add<_IConversationManagerEvents_Event>(this, nameof(OnConversationAdded), value); } remove { ComEvents.Remove<_IConversationManagerEvents_Event>(this, nameof(OnConversationAdded), value); } }
        public event _IConversationManagerEvents_OnConversationRemovedEventHandler OnConversationRemoved { add { ComEvents.Add<_IConversationManagerEvents_Event>(this, nameof(OnConversationRemoved), value); } remove { ComEvents.Remove<_IConversationManagerEvents_Event>(this, nameof(OnConversationRemoved), value); } }
        public event _IConversationManagerEvents_OnSummarizerStatesChangedEventHandler OnSummarizerStatesChanged { add { ComEvents.Add<_IConversationManagerEvents_Event>(this, nameof(OnSummarizerStatesChanged), value); } remove { ComEvents.Remove<_IConversationManagerEvents_Event>(this, nameof(OnSummarizerStatesChanged), value); } }
    }

    public sealed class ConversationServer : ConnectionPointContainer, Conversation
    {
        readonly ConversationManagerServer manager;
        readonly List<Participant> participants = new List<Participant>();
        readonly Dictionary<ConversationProperty, object> properties = new Dictionary<ConversationProperty, object>();
        readonly Dictionary<string, string> applicationData = new Dictionary<string, string>();
        readonly List<string> transcript = new List<string>();

        internal ConversationServer(ConversationManagerServer manager) : base(typeof(_IConversationEvents))
        {
            this.manager = manager;
            properties[ConversationProperty.ucConversationId] = Guid.NewGuid().ToString();
            Contexts = new ConversationContextListServer(this);
            InstantMessage = new InstantMessageModalityServer(this);
            AudioVideo = new AVModalityServer(this);
            Modalities = new ModalityDictionaryServer(
                new KeyValuePair<ModalityTypes, Modality>(ModalityTypes.ucModalityTypesInstantMessage, InstantMessage),
                new KeyValuePair<ModalityTypes, Modality>(ModalityTypes.ucModalityTypesAudioVideo, AudioVideo));
        }

        public ConversationState State { get; private set; } = ConversationState.ucConversationInactive;
        public string Id { get { return (string)properties[ConversationProperty.ucConversationId]; } }
        public IReadOnlyList<Participant> Participants { get { return participants; } }
        public IReadOnlyDictionary<ConversationProperty, object> Properties { get { return properties; } }
        public ModalityDictionary Modalities { get; }
        public InstantMessageModalityServer InstantMessage { get; }
        public AVModalityServer AudioVideo { get; }
        public ConversationContextListServer Contexts { get; }
        /// <summary>The instant messages sent in this conversation.</summary>
        public IReadOnlyList<string> Transcript { get { return transcript; } }

        public Participant AddParticipant(object _contactOrCollaborationEndpoint)
        {
            Expect(CanInvoke(ConversationAction.ucConversationActionAddParticipant), "Participants can't be added to a terminated conversation.");
            var contact = _contactOrCollaborationEndpoint as Contact;
            if (contact == null || participants.Any(p => ((ParticipantServer)p).Contact == contact))
                throw new COMException("Not a contact of this conversation yet.", HResults.E_INVALIDARG);
            var participant = new ParticipantServer(contact);
            participants.Add(participant);
            Fire<_IConversationEvents>(sink => sink.OnParticipantAdded(this, participant));
            return participant;
        }

        public void RemoveParticipant(Participant _participant)
        {
            Expect(CanInvoke(ConversationAction.ucConversationActionRemoveParticipant), "No participant can be removed.");
            if (!participants.Remove(_participant))
                throw new COMException("Not a participant of this conversation.", HResults.E_INVALIDARG);
            Fire<_IConversationEvents>(sink => sink.OnParticipantRemoved(this, _participant));
        }

        public bool CanInvoke(ConversationAction _action)
        {
            switch (_action)
            {
                case ConversationAction.ucConversationActionAddParticipant: return State != ConversationState.ucConversationTerminated;
                case ConversationAction.ucConversationActionRemoveParticipant: return State != ConversationState.ucConversationTerminated && participants.Count > 0;
                default: return false;
            }
        }

        public bool CanSetProperty(ConversationProperty _convProperty)
        {
            return State != ConversationState.ucConversationTerminated && _convProperty != ConversationProperty.ucConversationId;
        }

        public AsynchronousOperation SetProperty(ConversationProperty _propertyType, object _propertyValue, object _conversationCallback, object _state)
        {
            if (!CanSetProperty(_propertyType))
                throw new COMException(_propertyType + " can't be set.", HResults.E_INVALIDARG);
            properties[_propertyType] = _propertyValue;
            Fire<_IConversationEvents>(sink => sink.OnPropertyChanged(this, _propertyType, _propertyValue));
            return new Operation();
        }

        /// <summary>
        /// In this stub the context is only stored in memory and OnInitialContextSent fires before
        /// the call returns, with the callback and state ignored. The real call is asynchronous and
        /// reports through the callback.
        /// </summary>
        public AsynchronousOperation SendInitialContext(ContextType[] _contextTypes, object[] _contextDatas, object _conversationCallback, object _state)
        {
            if (_contextTypes == null || _contextDatas == null || _contextTypes.Length != _contextDatas.Length
                || !_contextTypes.Contains(ContextType.ucContextualConversationApplicationId))
                throw new COMException("The context needs an application id and one datum per type.", HResults.E_INVALIDARG);
            var applicationId = (string)_contextDatas[Array.IndexOf(_contextTypes, ContextType.ucContextualConversationApplicationId)];
            var index = Array.IndexOf(_contextTypes, ContextType.ucContextualConversationApplicationData);
            var data = index < 0 ? null : (string)_contextDatas[index];
            applicationData[applicationId] = data;
            Fire<_IConversationEvents>(sink => sink.OnInitialContextSent(this, applicationId, data));
            return new Operation();
        }

        public AsynchronousOperation SendContextData(string _applicationId, string _dataType, string _data, object _conversationCallback, object _state)
        {
            Expect(State == ConversationState.ucConversationActive, "Context data needs an active conversation.");
            Fire<_IConversationEvents>(sink => sink.OnContextDataSent(this, _applicationId, _dataType, _data));
            return new Operation();
        }

        public string GetApplicationData(string _appGuid)
        {
            string data;
            return applicationData.TryGetValue(_appGuid, out data) ? data : null;
        }

        public void End()
        {
            Expect(State != ConversationState.ucConversationTerminated, "The conversation has already ended.");
            foreach (var modality in new ModalityServer[] { InstantMessage, AudioVideo })
                if (modality.State != ModalityState.ucModalityDisconnected)
                    modality.Disconnect(ModalityDisconnectReason.ucDisconnectReasonNone, null, null);
            ChangeState(ConversationState.ucConversationTerminated);
            manager.Remove(this);
        }

        /// <summary>A modality connected: the conversation is under way.</summary>
        internal void Activate()
        {
            if (State == ConversationState.ucConversationInactive)
                ChangeState(ConversationState.ucConversationActive);
        }

        internal void Record(string message) { transcript.Add(message); }

        internal void RaiseContextAdded(ConversationContext context) { Fire<_IConversationEvents>(sink => sink.OnConversationContextAdded(this, context)); }
        internal void RaiseContextRemoved(ConversationContext context) { Fire<_IConversationEvents>(sink => sink.OnConversationContextRemoved(this, context)); }

        void ChangeState(ConversationState newState)
        {
            var oldState = State;
            State = newState;
            Fire<_IConversationEvents>(sink => sink.OnStateChanged(this, oldState, newState));
        }

        static void Expect(bool condition, string message)
        {
            if (!condition)
                throw new COMException(message, HResults.E_UNEXPECTED);
        }

        /// <summary>
        /// Each of these conversation operations throws NotImplementedException in this stub,
        /// whereas the real conversation carries them out.
        /// </summary>
        public AsynchronousOperation Merge(Conversation _conversation, ModalityTypes _modalityTypes, object _conversationCallback, object _state) { throw new NotImplementedException(); }
        public AsynchronousOperation AdmitParticipants(Participant[] _participants, object _conversationCallback, object _state) { throw new NotImplementedException(); }
        public AsynchronousOperation DenyParticipants(Participant[] _participants, object _conversationCallback, object _state) { throw new NotImplementedException(); }
        public AsynchronousOperation Park(object _conversationCallback, object _state) { throw new NotImplementedException(); }
        public AsynchronousOperation MuteParticipants(Participant[] _participants, object _conversationCallback, object _state) { throw new NotImplementedException(); }
        public AsynchronousOperation UnmuteParticipants(Participant[] _participants, object _conversationCallback, object _state) { throw new NotImplementedException(); }

        public event _IConversationEvents_OnStateChangedEventHandler OnStateChanged { add { ComEvents.Add<_IConversationEvents_Event>(this, nameof(OnStateChanged), value); } remove { ComEvents.Remove<_IConversationEvents_Event>(this, nameof(OnStateChanged), value); } }
        public event _IConversationEvents_OnPropertyChangedEventHandler OnPropertyChanged { add { ComEvents.Add<_IConversationEvents_Event>(this, nameof(OnPropertyChanged), value); } remove { ComEvents.Remove<_IConversationEvents_Event>(this, nameof(OnPropertyChanged), value); } }
        public event _IConversationEvents_OnParticipantAddedEventHandler OnParticipantAdded { add { ComEvents.Add<_IConversationEvents_Event>(this, nameof(OnParticipantAdded), value); } remove { ComEvents.Remove<_IConversationEvents_Event>(this, nameof(OnParticipantAdded), value); } }
        public event _IConversationEvents_OnParticipantRemovedEventHandler OnParticipantRemoved { add { ComEvents.Add<_IConversationEvents_Event>(this, nameof(OnParticipantRemoved), value); } remove { ComEvents.Remove<_IConversationEvents_Event>(this, nameof(OnParticipantRemoved), value); } }
        public event _IConversationEvents_OnActionAvailabilityChangedEventHandler OnActionAvailabilityChanged { add { ComEvents.Add<_IConversationEvents_Event>(this, nameof(OnActionAvailabilityChanged), value); } remove { ComEvents.Remove<_IConversationEvents_Event>(this, nameof(OnActionAvailabilityChanged), value); } }
        public event _IConversationEvents_OnConversationContextAddedEventHandler OnConversationContextAdded { add { ComEvents.Add<_IConversationEvents_Event>(this, nameof(OnConversationContextAdded), value); } remove { ComEvents.Remove<_IConversationEvents_Event>(this, nameof(OnConversationContextAdded), value); } }
        public event _IConversationEvents_OnConversationContextRemovedEventHandler OnConversationContextRemoved { add { ComEvents.Add<_IConversationEvents_Event>(this, nameof(OnConversationContextRemoved), value); } remove { ComEvents.Remove<_IConversationEvents_Event>(this, nameof(OnConversationContextRemoved), value); } }
        public event _IConversationEvents_OnConversationContextLinkClickedEventHandler OnConversationContextLinkClicked { add { ComEvents.Add<_IConversationEvents_Event>(this, nameof(OnConversationContextLinkClicked), value); } remove { ComEvents.Remove<_IConversationEvents_Event>(this, nameof(OnConversationContextLinkClicked), value); } }
        public event _IConversationEvents_OnInitialContextReceivedEventHandler OnInitialContextReceived { add { ComEvents.Add<_IConversationEvents_Event>(this, nameof(OnInitialContextReceived), value); } remove { ComEvents.Remove<_IConversationEvents_Event>(this, nameof(OnInitialContextReceived), value); } }
        public event _IConversationEvents_OnInitialContextSentEventHandler OnInitialContextSent { add { ComEvents.Add<_IConversationEvents_Event>(this, nameof(OnInitialContextSent), value); } remove { ComEvents.Remove<_IConversationEvents_Event>(this, nameof(OnInitialContextSent), value); } }
        public event _IConversationEvents_OnContextDataReceivedEventHandler OnContextDataReceived { add { ComEvents.Add<_IConversationEvents_Event>(this, nameof(OnContextDataReceived), value); } remove { ComEvents.Remove<_IConversationEvents_Event>(this, nameof(OnContextDataReceived), value); } }
        public event _IConversationEvents_OnContextDataSentEventHandler OnContextDataSent { add { ComEvents.Add<_IConversationEvents_Event>(this, nameof(OnContextDataSent), value); } remove { ComEvents.Remove<_IConversationEvents_Event>(this, nameof(OnContextDataSent), value); } }
    }

    public sealed class ParticipantServer : ConnectionPointContainer, Participant
    {
        readonly Dictionary<ParticipantProperty, object> properties = new Dictionary<ParticipantProperty, object>();

        internal ParticipantServer(Contact contact) : base(typeof(_IParticipantEvents))
        {
            Contact = contact;
            properties[ParticipantProperty.ucParticipantPropertyIsMuted] = false;
        }

        public Contact Contact { get; }
        public bool IsMuted { get { return (bool)properties[ParticipantProperty.ucParticipantPropertyIsMuted]; } }
        public IReadOnlyDictionary<ParticipantProperty, object> Properties { get { return properties; } }

        public bool CanSetProperty(ParticipantProperty _participantProperty)
        {
            return _participantProperty != ParticipantProperty.ucParticipantPropertyIsSelf;
        }

        public AsynchronousOperation SetProperty(ParticipantProperty _propertyType, object _propertyValue, object _participantCallback, object _state)
        {
            if (!CanSetProperty(_propertyType))
                throw new COMException(_propertyType + " can't be set.", HResults.E_INVALIDARG);
            if (_propertyType == ParticipantProperty.ucParticipantPropertyIsMuted)
                return SetMute((bool)_propertyValue, _participantCallback, _state);
            ChangeProperty(_propertyType, _propertyValue);
            return new Operation();
        }

        public AsynchronousOperation SetMute(bool _mute, object _participantCallback, object _state)
        {
            if (_mute != IsMuted)
            {
                ChangeProperty(ParticipantProperty.ucParticipantPropertyIsMuted, _mute);
                Fire<_IParticipantEvents>(sink => sink.OnIsMutedChanged(this, _mute));
            }
            return new Operation();
        }

        void ChangeProperty(ParticipantProperty property, object value)
        {
            properties[property] = value;
            Fire<_IParticipantEvents>(sink => sink.OnPropertyChanged(this, property, value));
        }

        /// <summary>
        /// Each of these participant members throws NotImplementedException in this stub, whereas
        /// the real participant answers or carries out the call.
        /// </summary>
        public AsynchronousOperation Admit(object _participantCallback, object _state) { throw new NotImplementedException(); }
        public AsynchronousOperation Deny(object _participantCallback, object _state) { throw new NotImplementedException(); }
        public bool CanAdmit() { throw new NotImplementedException(); }
        public bool CanDeny() { throw new NotImplementedException(); }
        public bool CanBeMuted() { throw new NotImplementedException(); }
        public bool CanInvoke(ParticipantAction _action) { throw new NotImplementedException(); }

        public event _IParticipantEvents_OnPropertyChangedEventHandler OnPropertyChanged { add { ComEvents.Add<_IParticipantEvents_Event>(this, nameof(OnPropertyChanged), value); } remove { ComEvents.Remove<_IParticipantEvents_Event>(this, nameof(OnPropertyChanged), value); } }
        public event _IParticipantEvents_OnIsMutedChangedEventHandler OnIsMutedChanged { add { ComEvents.Add<_IParticipantEvents_Event>(this, nameof(OnIsMutedChanged), value); } remove { ComEvents.Remove<_IParticipantEvents_Event>(this, nameof(OnIsMutedChanged), value); } }
        public event _IParticipantEvents_OnActionAvailabilityChangedEventHandler OnActionAvailabilityChanged { add { ComEvents.Add<_IParticipantEvents_Event>(this, nameof(OnActionAvailabilityChanged), value); } remove { ComEvents.Remove<_IParticipantEvents_Event>(this, nameof(OnActionAvailabilityChanged), value); } }
    }

    public sealed class ModalityDictionaryServer : ModalityDictionary
    {
        readonly KeyValuePair<ModalityTypes, Modality>[] entries;

        internal ModalityDictionaryServer(params KeyValuePair<ModalityTypes, Modality>[] entries) { this.entries = entries; }

        public bool TryGetValue(ModalityTypes _modalityType, out Modality _itemValue)
        {
            _itemValue = entries.FirstOrDefault(e => e.Key == _modalityType).Value;
            return _itemValue != null;
        }

        public bool ContainsKey(ModalityTypes _modalityType) { return entries.Any(e => e.Key == _modalityType); }
        public ModalityTypes GetKeyAt(int _index) { return entries[_index].Key; }
        public Modality GetValueAt(int _index) { return entries[_index].Value; }
    }

    /// <summary>The connection state and the rules that both modalities share.</summary>
    public abstract class ModalityServer : ConnectionPointContainer, Modality
    {
        protected ModalityServer(ConversationServer conversation, params Type[] sourceInterfaces) : base(sourceInterfaces)
        {
            Owner = conversation;
        }

        public ConversationServer Owner { get; }
        public ModalityState State { get; private set; } = ModalityState.ucModalityDisconnected;

        public virtual bool CanInvoke(ModalityAction _action)
        {
            switch (_action)
            {
                case ModalityAction.ucModalityActionConnect:
                    return State == ModalityState.ucModalityDisconnected && Owner.Participants.Count > 0
                        && Owner.State != ConversationState.ucConversationTerminated;
                case ModalityAction.ucModalityActionDisconnect: return State != ModalityState.ucModalityDisconnected;
                case ModalityAction.ucModalityActionHold: return State == ModalityState.ucModalityConnected;
                case ModalityAction.ucModalityActionRetrieve: return State == ModalityState.ucModalityOnHold;
                default: return false;
            }
        }

        /// <summary>
        /// In this stub the modality goes through Connecting to Connected inside this one call, and
        /// the options, callback and state are ignored. The real Connect is asynchronous: it
        /// returns before the modality is connected and completes through the callback.
        /// </summary>
        public AsynchronousOperation Connect(ModalityConnectOptions _options, object _modalityCallback, object _state)
        {
            Check(ModalityAction.ucModalityActionConnect);
            ChangeState(ModalityState.ucModalityConnecting);
            Owner.Activate();
            ChangeState(ModalityState.ucModalityConnected);
            return new Operation();
        }

        public AsynchronousOperation Disconnect(ModalityDisconnectReason _reason, object _modalityCallback, object _state)
        {
            Check(ModalityAction.ucModalityActionDisconnect);
            ChangeState(ModalityState.ucModalityDisconnecting);
            Disconnecting();
            ChangeState(ModalityState.ucModalityDisconnected);
            return new Operation();
        }

        public AsynchronousOperation Hold(object _modalityCallback, object _state)
        {
            Check(ModalityAction.ucModalityActionHold);
            ChangeState(ModalityState.ucModalityOnHold);
            return new Operation();
        }

        public AsynchronousOperation Retrieve(object _modalityCallback, object _state)
        {
            Check(ModalityAction.ucModalityActionRetrieve);
            ChangeState(ModalityState.ucModalityConnected);
            return new Operation();
        }

        protected void Check(ModalityAction action)
        {
            if (!CanInvoke(action))
                throw new COMException(action + " is not possible while the modality is " + State + ".", HResults.E_UNEXPECTED);
        }

        /// <summary>Stops what the modality carries before it is disconnected.</summary>
        protected virtual void Disconnecting() { }
        protected virtual void StateChanged(ModalityState oldState, ModalityState newState) { }

        void ChangeState(ModalityState newState)
        {
            var oldState = State;
            State = newState;
            StateChanged(oldState, newState);
        }

        /// <summary>
        /// Each of these modality members throws NotImplementedException in this stub, whereas the
        /// real modality carries out the call.
        /// </summary>
        public AsynchronousOperation SetProperty(ModalityProperty _propertyType, object _propertyValue, object _modalityCallback, object _state) { throw new NotImplementedException(); }
        public void Reject(ModalityDisconnectReason _reason = ModalityDisconnectReason.ucDisconnectReasonNone) { throw new NotImplementedException(); }
        public void Accept() { throw new NotImplementedException(); }
        public AsynchronousOperation Forward(object _contactOrCollaborationEndpoint, object _modalityCallback, object _state) { throw new NotImplementedException(); }
        public AsynchronousOperation Transfer(object _contactOrCollaborationEndpoint, TransferOptions _options, object _modalityCallback, object _state) { throw new NotImplementedException(); }
        public AsynchronousOperation ConsultativeTransfer(Conversation _conversation, TransferOptions _options, object _modalityCallback, object _state) { throw new NotImplementedException(); }
        public bool CanSetProperty(ModalityProperty _modalityProperty) { throw new NotImplementedException(); }
    }

    public sealed class InstantMessageModalityServer : ModalityServer, IInstantMessageModality
    {
        internal InstantMessageModalityServer(ConversationServer conversation) : base(conversation) { }

        public bool IsComposing { get; private set; }

        public override bool CanInvoke(ModalityAction _action)
        {
            switch (_action)
            {
                case ModalityAction.ucModalityActionSendInstantMessage:
                    return State == ModalityState.ucModalityConnected || CanInvoke(ModalityAction.ucModalityActionConnect);
                case ModalityAction.ucModalityActionSetIsTyping: return State == ModalityState.ucModalityConnected;
                case ModalityAction.ucModalityActionHold:
                case ModalityAction.ucModalityActionRetrieve: return false;
                default: return base.CanInvoke(_action);
            }
        }

        /// <summary>Connects the modality on the first message, as sending starts the conversation.</summary>
        public AsynchronousOperation SendMessage(string _message, NamedPropertyList _additionalFormats, ModalityConnectOptions _options, object _modalityCallback, object _state)
        {
            Check(ModalityAction.ucModalityActionSendInstantMessage);
            if (State == ModalityState.ucModalityDisconnected)
                Connect(_options, null, null);
            IsComposing = false;
            Owner.Record(_message);
            return new Operation();
        }

        public AsynchronousOperation SetComposing(bool _isComposing, object _modalityCallback, object _state)
        {
            Check(ModalityAction.ucModalityActionSetIsTyping);
            IsComposing = _isComposing;
            return new Operation();
        }

        /// <summary>
        /// In this stub setting capabilities throws NotImplementedException, whereas the real
        /// instant-message modality accepts the call.
        /// </summary>
        public void SetCapabilities(InstantMessageCapabilities _capabilities) { throw new NotImplementedException(); }
    }

    public sealed class AVModalityServer : ModalityServer, IAVModality
    {
        internal AVModalityServer(ConversationServer conversation) : base(conversation, typeof(_IAVModalityEvents))
        {
            AudioChannel = new AudioChannelServer(this);
            VideoChannel = new VideoChannelServer(this);
        }

        public AudioChannelServer AudioChannel { get; }
        public VideoChannelServer VideoChannel { get; }

        protected override void StateChanged(ModalityState oldState, ModalityState newState)
        {
            Fire<_IAVModalityEvents>(sink => sink.OnModalityStateChanged(this, oldState, newState));
        }

        protected override void Disconnecting()
        {
            foreach (var channel in new ChannelServer[] { AudioChannel, VideoChannel })
                if (channel.CanInvoke(ChannelAction.ucChannelAction_Stop))
                    channel.Stop(null, null);
        }

        internal void RaiseStreamStateChanged(ChannelType type, ChannelState oldState, ChannelState newState)
        {
            Fire<_IAVModalityEvents>(sink => sink.OnStreamStateChanged(this, type, oldState, newState));
        }
    }

    /// <summary>A media stream of the audio/video modality: it runs while the call is connected.</summary>
    public abstract class ChannelServer : ConnectionPointContainer, Channel
    {
        readonly AVModalityServer modality;
        readonly ChannelType type;

        protected ChannelServer(AVModalityServer modality, ChannelType type) : base(typeof(_IChannelEvents))
        {
            this.modality = modality;
            this.type = type;
        }

        public ChannelState State { get; private set; } = ChannelState.ucChannelStateNone;

        public virtual bool CanInvoke(ChannelAction _action)
        {
            switch (_action)
            {
                case ChannelAction.ucChannelAction_Start:
                    return modality.State == ModalityState.ucModalityConnected && State != ChannelState.ucChannelStateSendReceive;
                case ChannelAction.ucChannelAction_Stop: return State == ChannelState.ucChannelStateSendReceive;
                default: return false;
            }
        }

        /// <summary>
        /// In this stub the channel passes through Connecting to SendReceive before the call
        /// returns, with the callback and state ignored. The real Start is asynchronous and reports
        /// through the callback.
        /// </summary>
        public AsynchronousOperation Start(object _mediaChannelCallback, object _state)
        {
            Check(ChannelAction.ucChannelAction_Start);
            ChangeState(ChannelState.ucChannelStateConnecting);
            ChangeState(ChannelState.ucChannelStateSendReceive);
            return new Operation();
        }

        public AsynchronousOperation Stop(object _mediaChannelCallback, object _state)
        {
            Check(ChannelAction.ucChannelAction_Stop);
            ChangeState(ChannelState.ucChannelStateInactive);
            return new Operation();
        }

        protected void Check(ChannelAction action)
        {
            if (!CanInvoke(action))
                throw new COMException(action + " is not possible while the channel is " + State + ".", HResults.E_UNEXPECTED);
        }

        void ChangeState(ChannelState newState)
        {
            var oldState = State;
            State = newState;
            Fire<_IChannelEvents>(sink => sink.OnStateChanged(this, oldState, newState));
            modality.RaiseStreamStateChanged(type, oldState, newState);
        }

        public event _IChannelEvents_OnStateChangedEventHandler OnStateChanged { add { ComEvents.Add<_IChannelEvents_Event>(this, nameof(OnStateChanged), value); } remove { ComEvents.Remove<_IChannelEvents_Event>(this, nameof(OnStateChanged), value); } }
        public event _IChannelEvents_OnActionAvailabilityChangedEventHandler OnActionAvailabilityChanged { add { ComEvents.Add<_IChannelEvents_Event>(this, nameof(OnActionAvailabilityChanged), value); } remove { ComEvents.Remove<_IChannelEvents_Event>(this, nameof(OnActionAvailabilityChanged), value); } }
    }

    public sealed class AudioChannelServer : ChannelServer, AudioChannel
    {
        const string DtmfTones = "0123456789*#ABCD";
        readonly List<string> sentTones = new List<string>();

        internal AudioChannelServer(AVModalityServer modality) : base(modality, ChannelType.ucChannelAudio) { }

        public IReadOnlyList<string> SentTones { get { return sentTones; } }

        public override bool CanInvoke(ChannelAction _action)
        {
            return _action == ChannelAction.ucChannelAction_SendDtmf ? State == ChannelState.ucChannelStateSendReceive : base.CanInvoke(_action);
        }

        /// <summary>
        /// In this stub the tones are only checked against the allowed characters and kept in
        /// SentTones, and no audio is produced. The callback and state are ignored.
        /// </summary>
        public AsynchronousOperation SendDtmf(string _tones, object _modalityCallback, object _state)
        {
            Check(ChannelAction.ucChannelAction_SendDtmf);
            if (string.IsNullOrEmpty(_tones) || _tones.Any(t => DtmfTones.IndexOf(t) < 0))
                throw new COMException("Not DTMF tones: " + _tones, HResults.E_INVALIDARG);
            sentTones.Add(_tones);
            return new Operation();
        }
    }

    public sealed class VideoChannelServer : ChannelServer, VideoChannel
    {
        internal VideoChannelServer(AVModalityServer modality) : base(modality, ChannelType.ucChannelVideo) { }
    }

    public sealed class ConversationContextServer : ConversationContext
    {
        internal ConversationContextServer(string id, ConversationContextType type)
        {
            Id = id;
            Type = type;
        }

        public string Id { get; }
        public ConversationContextType Type { get; }
        public string Data { get; internal set; }
        public string AssociatedInfo { get; internal set; }

        /// <summary>
        /// In this stub this throws NotImplementedException, whereas the real conversation context
        /// creates the participant information.
        /// </summary>
        public ParticipantInfo CreateParticipantInfo(string _uri, string _representedUri) { throw new NotImplementedException(); }
    }

    public sealed class ConversationContextListServer : ConversationContextList
    {
        readonly ConversationServer conversation;
        readonly List<ConversationContext> contexts = new List<ConversationContext>();

        internal ConversationContextListServer(ConversationServer conversation) { this.conversation = conversation; }

        public ConversationContextServer Active { get; private set; }

        public IEnumerator GetEnumerator() { return contexts.ToList().GetEnumerator(); }

        public ConversationContext CreateContext(string _id, ConversationContextType _contextType, bool _doMakeActive)
        {
            if (string.IsNullOrEmpty(_id))
                throw new COMException("A context needs an id.", HResults.E_INVALIDARG);
            var context = new ConversationContextServer(_id, _contextType);
            if (_doMakeActive)
                Active = context;
            return context;
        }

        public void Add(ConversationContext _context)
        {
            if (!(_context is ConversationContextServer) || contexts.Contains(_context))
                throw new COMException("Not a new context.", HResults.E_INVALIDARG);
            contexts.Add(_context);
            conversation.RaiseContextAdded(_context);
        }

        public void Remove(ConversationContext _context)
        {
            if (!contexts.Remove(_context))
                throw new COMException("Not a context of this conversation.", HResults.E_INVALIDARG);
            if (Active == _context)
                Active = null;
            conversation.RaiseContextRemoved(_context);
        }

        public void ModifyActiveContext(string _contextId, string _contextData, ConversationContextUpdateOptions _contextUpdateOptions)
        {
            if (Active == null || Active.Id != _contextId)
                throw new COMException("Not the active context: " + _contextId, HResults.E_INVALIDARG);
            if (_contextUpdateOptions == ConversationContextUpdateOptions.ucConversationContextUpdateAssociatedInfo)
                Active.AssociatedInfo = _contextData;
            else
                Active.Data = _contextData;
        }
    }

    /// <summary>The history store: SaveAllHistory keeps the transcripts of the open conversations.</summary>
    public sealed class ConversationHistoryServer : ConversationHistory
    {
        readonly Dictionary<string, string[]> saved = new Dictionary<string, string[]>();
        readonly ConversationManagerServer manager;

        internal ConversationHistoryServer(ConversationManagerServer manager) { this.manager = manager; }

        /// <summary>The saved transcripts by entry id, which is the conversation's id.</summary>
        public IReadOnlyDictionary<string, string[]> Saved { get { return saved; } }
        /// <summary>What the last retrieval brought back.</summary>
        public string[] Retrieved { get; private set; } = new string[0];

        public bool CanInvoke(ConversationHistoryAction _action)
        {
            return _action == ConversationHistoryAction.ucConversationHistorySaveAllHistory || saved.Count > 0;
        }

        /// <summary>
        /// In this stub history is saved only to the in-memory Saved dictionary, keyed by
        /// conversation id. Conversations with an empty transcript are skipped, and the callback
        /// and state are ignored. The real history operation completes asynchronously.
        /// </summary>
        public AsynchronousOperation SaveAllHistory(object _conversationHistoryCallback, object _state)
        {
            foreach (ConversationServer conversation in manager.Conversations)
                if (conversation.Transcript.Count > 0)
                    saved[conversation.Id] = conversation.Transcript.ToArray();
            return new Operation();
        }

        public AsynchronousOperation RetrievePastHistory(object _conversationHistoryCallback, object _state)
        {
            Retrieved = saved.Values.SelectMany(lines => lines).ToArray();
            return new Operation();
        }

        public AsynchronousOperation RetrievePastHistoryByEntryId(string _entryId, object _conversationHistoryCallback, object _state)
        {
            string[] lines;
            if (_entryId == null || !saved.TryGetValue(_entryId, out lines))
                throw new COMException("No saved history entry " + _entryId, HResults.E_INVALIDARG);
            Retrieved = lines;
            return new Operation();
        }
    }
}
