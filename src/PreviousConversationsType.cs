/*
 * Kinds of previous-conversation store that the manager dictionary is keyed by.
 */
namespace UCCollaborationLib {
    
    
    /// <remarks>
    /// The enumeration UCCollaborationLib.PreviousConversationsType.
    /// </remarks>
    public enum PreviousConversationsType {
        
        ucPreviousConversationsTypeConversations = 0,
        
        ucPreviousConversationsTypeVoiceMails = 1,
    }
}
