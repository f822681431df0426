/*
 * Actions that ConversationClass.CanInvoke can be asked about.
 */
namespace UCCollaborationLib
{
    public enum ConversationAction
    {
        ucConversationActionAddParticipant = 2,
        ucConversationActionMerge = 0,
        ucConversationActionPark = 1,
        ucConversationActionRemoveParticipant = 3
    }
}
