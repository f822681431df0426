/*
 * Escalation steps numbered 0 to 9 without gaps. AwaitingDisclaimerResponse is 9, above Completed
 * 7 and Failed 8, so a check such as value >= Completed also matches it, and sorting by value does
 * not place it before completion.
 */
namespace UCCollaborationLib {
    
    
    /// <remarks>
    /// The enumeration UCCollaborationLib.ConferenceEscalationProgress.
    /// </remarks>
    public enum ConferenceEscalationProgress {
        
        ConferenceEscalationNotStarted = 0,
        
        ConferenceEscalationSchedulingConference = 1,
        
        ConferenceEscalationConnectingToConference = 2,
        
        ConferenceEscalationConnectedToLobby = 3,
        
        ConferenceEscalationJoiningLocalMedia = 4,
        
        ConferenceEscalationWaitingForPair = 5,
        
        ConferenceEscalationWaitingForPeer = 6,
        
        ConferenceEscalationCompleted = 7,
        
        ConferenceEscalationFailed = 8,
        
        ConferenceEscalationAwaitingDisclaimerResponse = 9,
    }
}
