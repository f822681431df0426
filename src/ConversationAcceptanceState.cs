/*
 * States a conversation's acceptance can be in, with ucConversationAcceptanceNone as zero.
 */
namespace UCCollaborationLib
{
    public enum ConversationAcceptanceState
    {
        ucConversationAcceptanceAccepted = 1,
        ucConversationAcceptanceDeflected = 4,
        ucConversationAcceptanceMissed = 3,
        ucConversationAcceptanceNone = 0,
        ucConversationAcceptanceRejected = 2
    }
}
