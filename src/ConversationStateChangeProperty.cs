namespace UCCollaborationLib
{
    public enum ConversationStateChangeProperty
    {
        ucConversationStateChangeUnparkReason = 0x30090000,
        ucConversationStateChangeUnparkTarget = 0x00090001
    }
}
