/*
 * Extension window sizes from 0 to 2; the last member, 3, equals the number of sizes before it.
 */
namespace UCCollaborationLib
{
    public enum ConversationWindowExtensionSize
    {
        ucExtensibilityWindowSmall,
        ucExtensibilityWindowMedium,
        ucExtensibilityWindowLarge,
        ucConversationWindowExtensionSizeMax
    }
}
