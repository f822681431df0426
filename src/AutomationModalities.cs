/*
 * Conversation modes passed to StartConversation and StartConversationEx; each non-zero value is
 * one bit, so instant message plus audio is 1 | 2 = 3.
 */
namespace UCCollaborationLib {
    
    
    /// <remarks>
    /// The enumeration UCCollaborationLib.AutomationModalities.
    /// </remarks>
    public enum AutomationModalities {
        
        uiaConversationModeInstantMessage = 1,
        
        uiaConversationModeAudio = 2,
        
        uiaConversationModeVideo = 4,
        
        uiaConversationModeFileTransfer = 8,
        
        uiaConversationModeApplicationSharing = 16,
        
        uiaConversationModeNone = 0,
    }
}
