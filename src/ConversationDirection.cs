/*
 * Conversation direction values, where none is zero, followed by incoming and outgoing.
 */
namespace UCCollaborationLib
{
    public enum ConversationDirection
    {
        ucConversationDirectionNone = 0x0,
        ucConversationDirectionIncoming,
        ucConversationDirectionOutgoing
    }
}
