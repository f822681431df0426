/*
 * Conversation importance levels, ordered from low at zero to high.
 */
namespace UCCollaborationLib
{
    public enum ConversationImportance
    {
        ucConversationImportanceLow = 0x0,
        ucConversationImportanceNormal,
        ucConversationImportanceHigh
    }
}
