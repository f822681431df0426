namespace UCCollaborationLib
{
    public enum ConversationState
    {
        ucConversationInactive,
        ucConversationActive,
        ucConversationParked,
        ucConversationTerminated
    }
}
