/*
 * Actions passed to ConversationHistoryClass.CanInvoke, numbered from zero.
 */
namespace UCCollaborationLib
{
    public enum ConversationHistoryAction
    {
        ucConversationHistorySaveAllHistory,
        ucConversationHistoryRetrievePast,
        ucConversationHistoryRetrievePastByEntryId
    }
}
