/*
 * Disclaimer states numbered 0 to 2; the default value 0 is None, which is neither Rejected nor
 * Accepted.
 */
namespace UCCollaborationLib {
    
    
    /// <remarks>
    /// The enumeration UCCollaborationLib.ConferenceDisclaimerState.
    /// </remarks>
    public enum ConferenceDisclaimerState {
        
        ucConferenceDisclaimerNone = 0,
        
        ucConferenceDisclaimerRejected = 1,
        
        ucConferenceDisclaimerAccepted = 2,
    }
}
