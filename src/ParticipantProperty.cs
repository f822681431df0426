/*
 * Properties of a conversation participant.
 */
namespace UCCollaborationLib {
    
    
    /// <remarks>
    /// The enumeration UCCollaborationLib.ParticipantProperty.
    /// </remarks>
    public enum ParticipantProperty {
        
        ucParticipantPropertyName = 0,
        
        ucParticipantPropertyIsMuted = 1,
        
        ucParticipantPropertyIsSelf = 2,
        
        ucParticipantPropertyIsPresenter = 3,
    }
}
