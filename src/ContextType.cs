/*
 * Kinds of context passed to ConversationClass.SendInitialContext, starting at zero.
 */
namespace UCCollaborationLib
{
    public enum ContextType
    {
        ucContextualConversationApplicationData = 1,
        ucContextualConversationApplicationId = 0,
        ucContextualConversationHyperLink = 2
    }
}
