/*
 * Property keys for a conversation, used for lookups in the conversation property dictionary. The
 * explicit values cross to the native component as integers, so they must not change.
 */
namespace UCCollaborationLib
{
    /// <summary>
    /// Every key contains 0x80000 and carries a running index in its low bits, from 0x0 to 0x1C in
    /// the first group and from 0x8001 to 0x800B in the second. The top hex digit ranges from 0 to
    /// 4.
    /// </summary>
    public enum ConversationProperty
    {
        ucConversationId = 0x0080000,
        ucConversationSubject = 0x0080001,
        ucConversationImportance = 0x30080002,
        ucConversationTransferredBy = 0x0080003,
        ucConversationReplaced = 0x0080004,
        ucConversationConferencingUri = 0x0080005,
        ucConversationRepresentedBy = 0x40080006,
        ucConversationConferenceInviterRepresentationInfo = 0x40080007,
        ucConversationFollowUp = 0x10080008,
        ucConversationDirection = 0x30080009,
        ucConversationConferenceAcceptingParticipant = 0x4008000A,
        /// <summary>
        /// Although written with fewer digits, 0x008000B still equals 0x0008000B, so it fits the
        /// same pattern as its neighbors.
        /// </summary>
        ucConversationPreviousConversationId = 0x008000B,
        ucConversationAcceptanceState = 0x3008000C,
        ucConversationIsUsbConversation = 0x1008000D,
        ucConversationAutoTerminateOnIdle = 0x1008000E,
        ucConversationConferenceEscalationProgress = 0x3008000F,
        ucConversationConferenceEscalationResult = 0x20080010,
        ucConversationConferencingInvitedModes = 0x20080011,
        ucConversationInviter = 0x40080012,
        ucConversationConferencingLocked = 0x10080013,
        ucConversationConferencingFirstInstantMessage = 0x0080014,
        ucConversationConferenceAccessInformation = 0x40080015,
        ucConversationConferencingAccessType = 0x20080016,
        /// <summary>
        /// No member has index 0x17, so the sequence goes from 0x16 straight to 0x18 here.
        /// </summary>
        ucConversationCallParkOrbit = 0x40080018,
        ucConversationConferenceDisclaimer = 0x40080019,
        ucConversationConferenceDisclaimerAccepted = 0x2008001A,
        ucConversationConferenceTerminateOnLeave = 0x1008001B,
        ucConversationIsBeingRecorded = 0x1008001C,
        /// <summary>
        /// The second group starts its low index at 0x8001 rather than continuing at 0x1D.
        /// </summary>
        ucConversationConferenceAutoPromoteLevel = 0x20088001,
        ucConversationConferencePermittedAutoPromoteLevels = 0x20088002,
        ucConversationConferencePSTNBypassEnabled = 0x10088003,
        ucConversationConferencePermissionManager = 0x40088004,
        ucConversationPresentedItem = 0x40088005,
        ucConversationActivePresenter = 0x40088006,
        ucConversationConferenceGlobalAnnouncements = 0x10088007,
        ucConversationConferenceHardMute = 0x10088008,
        ucConversationViewedItem = 0x40088009,
        ucConversationPresentationState = 0x4008800A,
        ucConversationConferenceIsRosterLimited = 0x1008800B
    }
}
