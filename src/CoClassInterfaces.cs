/*
 * Declares the coclass interfaces: each names the default interface of a client object, plus its
 * .NET event interface where the object raises events, and CoClass points "new" on it at the
 * creatable class where one exists. Objects that have no declared default interface get an empty
 * one of their own.
 */
namespace UCCollaborationLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Every declaration here follows one pattern. ComImport with Guid makes the interface an
    /// imported COM interface with that identifier, and the base interface supplies its members.
    /// CoClass lets C# code write new AccessEntry() and get an AccessEntryClass instance back.
    /// </summary>
    [ComImport, Guid("65B71572-5338-43C8-9E4C-F1DFC6711AD1"), CoClass(typeof(AccessEntryClass))]
    public interface AccessEntry : IAccessEntry
    {
    }

    /// <summary>
    /// The _Event base puts the object's .NET events on the same reference as its methods, so a
    /// caller can attach handlers without casting. Program registers handlers on AccessPermission
    /// references this way.
    /// </summary>
    [ComImport, Guid("DD181E97-EEE0-4D65-BAD1-16866D0C7953"), CoClass(typeof(AccessPermissionClass))]
    public interface AccessPermission : IAccessPermission, _IAccessPermissionEvents_Event
    {
    }

    [ComImport, Guid("AA41EE75-F9C5-42F7-8D17-1D92D6BA4D92"), CoClass(typeof(ApplicationRegistrationClass))]
    public interface ApplicationRegistration : IApplicationRegistration
    {
    }

    [ComImport, Guid("F7EE956B-A713-48D3-AFEF-0A28F37740B3"), CoClass(typeof(AsynchronousOperationClass))]
    public interface AsynchronousOperation : IAsynchronousOperation
    {
    }

    /// <summary>
    /// AudioChannel and VideoChannel share _IChannelEvents_Event, so one handler delegate type
    /// serves both. Program attaches that same delegate type to each channel.
    /// </summary>
    [ComImport, Guid("8E839AF9-9508-475A-AA47-3EE8A946B75E"), CoClass(typeof(AudioChannelClass))]
    public interface AudioChannel : IAudioChannel, _IChannelEvents_Event
    {
    }

    [ComImport, Guid("2EDAF003-14A6-4FAF-8A72-99526D048D63"), CoClass(typeof(AutomationClass))]
    public interface Automation : IAutomation
    {
    }

    /// <summary>
    /// Channel inherits only IChannel and no event interface, unlike the audio and video channels.
    /// </summary>
    [ComImport, Guid("61C747F6-157C-4CAE-A37C-EC4352175860"), CoClass(typeof(ChannelClass))]
    public interface Channel : IChannel
    {
    }

    [ComImport, Guid("1FF8AA01-D8AF-4B2B-B254-BEFEFABAF2D6"), CoClass(typeof(ConferenceInfoCollectionClass))]
    public interface ConferenceInfoCollection : IConferenceInfoCollection
    {
    }

    [ComImport, Guid("2D3D62CA-E9F6-4F94-8EBD-5FABAB29E6A5"), CoClass(typeof(ConferenceInfoPropertyDictionaryClass))]
    public interface ConferenceInfoPropertyDictionary : IConferenceInfoPropertyDictionary
    {
    }

    [ComImport, Guid("A0984F01-5D2C-4302-87A0-69BE7B015143"), CoClass(typeof(ConferenceRegionalAccessInformationCollectionClass))]
    public interface ConferenceRegionalAccessInformationCollection : IConferenceRegionalAccessInformationCollection
    {
    }

    [ComImport, Guid("187407AC-2E2B-4967-878A-6EB2456BA815"), CoClass(typeof(ConferenceRegionalAccessNumberCollectionClass))]
    public interface ConferenceRegionalAccessNumberCollection : IConferenceRegionalAccessNumberCollection
    {
    }

    /// <summary>
    /// Contact has no CoClass, so C# rejects new Contact(). Its only base is the event interface,
    /// so a Contact reference carries events and nothing else, and Program reads a contact's URI by
    /// casting it to ContactServer.
    /// </summary>
    [ComImport, Guid("FCAD64A8-910B-4F5B-A54D-952EA5460D12")]
    public interface Contact : _IContactEvents_Event
    {
    }

    /// <summary>
    /// Program assigns a ContactManagerServer to this interface and both calls methods and attaches
    /// events through it.
    /// </summary>
    [ComImport, Guid("E6B3F5FA-4208-4C37-AE07-F6435B68D693"), CoClass(typeof(ContactManagerClass))]
    public interface ContactManager : IContactManager, _IContactManagerEvents_Event
    {
    }

    [ComImport, Guid("FD9000B3-479F-4B16-9D63-70A49E078946"), CoClass(typeof(ContactSettingDictionaryClass))]
    public interface ContactSettingDictionary : IContactSettingDictionary
    {
    }

    [ComImport, Guid("95B8D3E8-F3D5-4DC0-BCFE-AB80C835DEA0"), CoClass(typeof(ContactSubscriptionClass))]
    public interface ContactSubscription : IContactSubscription
    {
    }

    [ComImport, Guid("533891F1-A460-43E6-8BDA-6D0D2C13ADDE"), CoClass(typeof(ConversationClass))]
    public interface Conversation : IConversation, _IConversationEvents_Event
    {
    }

    [ComImport, Guid("A4E1D1E4-7839-473B-95FA-5D33DDC0D2DD"), CoClass(typeof(ConversationCollectionClass))]
    public interface ConversationCollection : IConversationCollection
    {
    }

    [ComImport, Guid("04378C72-E58F-47C0-8621-901B85CA2ED4"), CoClass(typeof(ConversationContextClass))]
    public interface ConversationContext : IConversationContext
    {
    }

    [ComImport, Guid("8A88C016-AA5D-4EAE-9C79-7AA5C360ED76"), CoClass(typeof(ConversationContextCollectionClass))]
    public interface ConversationContextCollection : IConversationContextCollection
    {
    }

    [ComImport, Guid("855AD949-E2EB-473D-AAF2-9800008EA303"), CoClass(typeof(ConversationContextListClass))]
    public interface ConversationContextList : IConversationContextList
    {
    }

    /// <summary>
    /// The event base here is the empty _IConversationHistoryEvents_Event at the end of the
    /// namespace, so a ConversationHistory reference exposes no events.
    /// </summary>
    [ComImport, Guid("F5996C71-77AB-4020-9776-C2C270FEF2AE"), CoClass(typeof(ConversationHistoryClass))]
    public interface ConversationHistory : IConversationHistory, _IConversationHistoryEvents_Event
    {
    }

    [ComImport, Guid("C31FB52D-9E9E-45AD-A102-5218E1685B78"), CoClass(typeof(ConversationManagerClass))]
    public interface ConversationManager : IConversationManager, _IConversationManagerEvents_Event
    {
    }

    [ComImport, Guid("00E22CBB-3170-453A-AE62-EAFBC75A9F8D"), CoClass(typeof(ConversationPropertyDictionaryClass))]
    public interface ConversationPropertyDictionary : IConversationPropertyDictionary
    {
    }

    [ComImport, Guid("56F7DEC0-59CA-47C6-9F35-D5066A702B39"), CoClass(typeof(ConversationStateChangePropertyDictionaryClass))]
    public interface ConversationStateChangePropertyDictionary : IConversationStateChangePropertyDictionary
    {
    }

    [ComImport, Guid("B1F5BCD8-69A6-4FC3-9EF0-9BD4AD999061"), CoClass(typeof(ConversationWindowClass))]
    public interface ConversationWindow : IConversationWindow, _IConversationWindowEvents_Event
    {
    }

    [ComImport, Guid("F0B791FA-434B-49F2-B84E-05619EBE6BEB"), CoClass(typeof(CredentialRequestedEventDataClass))]
    public interface CredentialRequestedEventData : ICredentialRequestedEventData
    {
    }

    /// <summary>
    /// With no base and no members, a CustomAvailabilityState reference only carries the object,
    /// and its data has to be reached through another type.
    /// </summary>
    [ComImport, Guid("543044E6-199D-495A-805F-B6C0F9F75994")]
    public interface CustomAvailabilityState
    {
    }

    [ComImport, Guid("D804BA85-DB0F-49EE-B723-DCDF0425BD9F"), CoClass(typeof(CustomGroupClass))]
    public interface CustomGroup : ICustomGroup, _ICustomGroupEvents_Event
    {
    }

    /// <summary>
    /// Device, ParticipantInfo and Phone follow the same empty pattern: no base, no members and no
    /// CoClass.
    /// </summary>
    [ComImport, Guid("156BC770-D00F-4F5A-899B-013DB4BD7CC1")]
    public interface Device
    {
    }

    /// <summary>
    /// Without CoClass, new DistributionGroup() does not compile, so an instance has to be obtained
    /// from another object. The event base still allows handlers to be attached directly.
    /// </summary>
    [ComImport, Guid("340C54A6-35CF-4971-B540-72D7F040AC24")]
    public interface DistributionGroup : IDistributionGroup, _IDistributionGroupEvents_Event
    {
    }

    /// <summary>
    /// Group carries no event interface. Program passes Group objects to ComEvents with the recent,
    /// frequent and favorite contacts event interfaces instead.
    /// </summary>
    [ComImport, Guid("F97973D7-9436-4A3E-A802-F6EA172A0425")]
    public interface Group : IGroup
    {
    }

    [ComImport, Guid("0C81EC90-9469-4ED4-ACAD-ADB86E11039C")]
    public interface GroupCollection : IGroupCollection
    {
    }

    /// <summary>
    /// RunClient assigns a newly created LyncClientStandIn to a LyncClient variable and uses the
    /// events this interface inherits.
    /// </summary>
    [ComImport, Guid("C413A27F-601E-4261-B9E3-0EB966F4E7D1"), CoClass(typeof(LyncClientClass))]
    public interface LyncClient : ILyncClient, _ILyncClientEvents_Event
    {
    }

    [ComImport, Guid("D4B240B9-059B-4D13-8997-31B282B3BD43"), CoClass(typeof(ModalityClass))]
    public interface Modality : IModality
    {
    }

    [ComImport, Guid("ED5040FA-8F8F-4876-BF6D-9C62F5EFFD5B"), CoClass(typeof(ModalityDictionaryClass))]
    public interface ModalityDictionary : IModalityDictionary
    {
    }

    [ComImport, Guid("62074904-8D06-43FE-A531-E63DF7FDC2E7"), CoClass(typeof(ModalityPropertyDictionaryClass))]
    public interface ModalityPropertyDictionary : IModalityPropertyDictionary
    {
    }

    /// <summary>
    /// NamedPropertyList has no CoClass, and Program gets one from
    /// Utilities.CreateNamedPropertyList.
    /// </summary>
    [ComImport, Guid("1A8A9402-E89F-40AE-88A8-B328391684B6")]
    public interface NamedPropertyList : INamedPropertyList
    {
    }

    /// <summary>
    /// Participant has no CoClass but does carry events, and Program attaches mute and property
    /// handlers to participants that AddParticipant returns.
    /// </summary>
    [ComImport, Guid("4875C050-BA9C-4A05-891E-E7B0A9463664")]
    public interface Participant : IParticipant, _IParticipantEvents_Event
    {
    }

    [ComImport, Guid("A0DCA14A-037F-4320-8B96-520CAA9FA813")]
    public interface ParticipantInfo
    {
    }

    [ComImport, Guid("27325142-8031-45B2-B75A-4CACD5E418D9")]
    public interface Phone
    {
    }

    /// <summary>
    /// Only the previous-conversations event interface is declared here, yet Program also registers
    /// _IVoiceMailsManagerEvents_Event handlers on a PreviousConversationsManager by passing that
    /// type to ComEvents.
    /// </summary>
    [ComImport, Guid("ACABFA1C-0738-4C4D-AF7E-326873CF4ACE")]
    public interface PreviousConversationsManager : IPreviousConversationsManager, _IPreviousConversationsManagerEvents_Event
    {
    }

    [ComImport, Guid("DCDEA425-B5F2-4719-A3B4-69FFB9770BE6"), CoClass(typeof(RecentContactsClass))]
    public interface RecentContacts : IRecentContacts, _IRecentContactsEvents_Event
    {
    }

    /// <summary>
    /// Self carries _ISelfEvents_Event, and Program attaches its phone-change handler through a
    /// Self reference.
    /// </summary>
    [ComImport, Guid("4DA899D3-FAC7-4F43-8E4A-1987988FBC9B"), CoClass(typeof(SelfClass))]
    public interface Self : ISelf, _ISelfEvents_Event
    {
    }

    [ComImport, Guid("F8DF0B4B-A4CE-476B-81D3-9FBA98461B62"), CoClass(typeof(SignInConfigurationClass))]
    public interface SignInConfiguration : ISignInConfiguration
    {
    }

    /// <summary>
    /// UCOfficeIntegration combines the integration methods with its events, and Program creates
    /// one over a client and attaches its shutdown handler.
    /// </summary>
    [ComImport, Guid("6A222195-F65E-467F-8F77-EB180BD85288"), CoClass(typeof(UCOfficeIntegrationClass))]
    public interface UCOfficeIntegration : IUCOfficeIntegration, _IUCOfficeIntegrationEvents_Event
    {
    }

    [ComImport, Guid("87084018-7E74-4F92-AB39-1CF03188580E"), CoClass(typeof(UtilitiesClass))]
    public interface Utilities : IUtilities
    {
    }

    [ComImport, Guid("41608B94-2E42-496C-8C8A-2E1B34E0D432"), CoClass(typeof(VideoChannelClass))]
    public interface VideoChannel : IVideoChannel, _IChannelEvents_Event
    {
    }

    /// <summary>
    /// VideoChannelCollection has a CoClass but no event base, so it raises no .NET events through
    /// this interface.
    /// </summary>
    [ComImport, Guid("455BC994-EA77-4AC4-8922-62CC362FD795"), CoClass(typeof(VideoChannelCollectionClass))]
    public interface VideoChannelCollection : IVideoChannelCollection
    {
    }

    /// <summary>
    /// The conversation history lists this event interface, but its source declares no event.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IConversationHistoryEvents_Event
    {
    }
}
