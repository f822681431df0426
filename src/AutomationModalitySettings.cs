/*
 * Kinds of context given in the contextTypes array of StartConversation and StartConversationEx,
 * alongside the contextDatas object array; values run from 1 to 18 without gaps, and no member is
 * 0.
 */
namespace UCCollaborationLib {
    
    
    /// <remarks>
    /// The enumeration UCCollaborationLib.AutomationModalitySettings.
    /// </remarks>
    public enum AutomationModalitySettings {
        
        uiaConversationContextSubject = 1,
        
        uiaConversationContextPreviousConversation = 2,
        
        uiaConversationContextOutlookEntryId = 3,
        
        uiaConversationContextFilePathToTransfer = 4,
        
        uiaConversationContextFileIsShared = 5,
        
        uiaConversationContextFirstInstantMessage = 6,
        
        uiaConversationContextSendFirstInstantMessageImmediately = 7,
        
        uiaConversationContextFileHistoryLink = 8,
        
        uiaConversationContextStartConferenceByCallingMeAt = 9,
        
        uiaConversationContextSharedProcess = 10,
        
        uiaConversationContextSharedWindow = 11,
        
        uiaConversationContextSharedDesktop = 12,
        
        uiaConversationContextSharedMonitor = 13,
        
        uiaConversationContextDataObjectForFileTransfer = 14,
        
        uiaConversationContextApplicationId = 15,
        
        uiaConversationContextApplicationData = 16,
        
        uiaConversationContextHyperLink = 17,
        
        /// <summary>
        /// The enumeration lists a parent window here, while JoinConferenceEx takes its own
        /// separate parentHWND int argument.
        /// </summary>
        uiaConversationContextParentWindow = 18,
        
        /// <summary>
        /// 19 is one above the highest other member, 18.
        /// </summary>
        uiaConversationContextMax = 19,
    }
}
