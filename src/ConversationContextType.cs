/*
 * Kinds of conversation context, numbered from zero and sent as plain integers.
 */
namespace UCCollaborationLib
{
    public enum ConversationContextType
    {
        ucConversationContextSimple = 0x0,
        ucConversationContextMultiple,
        ucConversationContextAlternate
    }
}
