/*
 * Actions whose availability a participant reports.
 */
namespace UCCollaborationLib {
    
    
    /// <remarks>
    /// The enumeration UCCollaborationLib.ParticipantAction.
    /// </remarks>
    public enum ParticipantAction {
        
        ucParticipantActionMute = 0,
        
        ucParticipantActionUnmute = 1,
        
        ucParticipantActionRemove = 2,
        
        ucParticipantActionPromote = 3,
    }
}
