/*
 * Update choices that ModifyActiveContext takes, where zero means none.
 */
namespace UCCollaborationLib
{
    public enum ConversationContextUpdateOptions
    {
        ucConversationContextUpdateNone,
        ucConversationContextUpdateAssociatedInfo
    }
}
