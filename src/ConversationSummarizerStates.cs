/*
 * Bit flags that summarize a conversation's state. Each single state takes one bit, and the last
 * few members combine several bits.
 */
namespace UCCollaborationLib
{
    public enum ConversationSummarizerStates
    {
        ucConversationSummarizerNoSummarizedState = 0x0,
        ucConversationSummarizerLocalOutgoing = 0x1,
        ucConversationSummarizerLocalRinging = 0x2,
        ucConversationSummarizerRemoteRinging = 0x4,
        ucConversationSummarizerLocalJoining = 0x8,
        ucConversationSummarizerLocalTransferring = 0x10,
        ucConversationSummarizerRemoteTransferring = 0x20,
        ucConversationSummarizerInConversationSip = 0x40,
        ucConversationSummarizerInConversationTel = 0x80,
        ucConversationSummarizerInConferenceCall = 0x100,
        ucConversationSummarizerLocalP2PSipOnHold = 0x200,
        ucConversationSummarizerLocalP2PTelOnHold = 0x400,
        ucConversationSummarizerLocalConfOnHold = 0x800,
        ucConversationSummarizerAllRemoteOnHold = 0x1000,
        ucConversationSummarizerRemoteJoining = 0x2000,
        ucConversationSummarizerRemoteForwarding = 0x4000,
        ucConversationSummarizerEarlyMediaSip = 0x8000,
        ucConversationSummarizerEarlyMediaTel = 0x10000,
        ucConversationSummarizerPairedCall = 0x20000,
        ucConversationSummarizerConnectingToCaller = 0x40000,
        ucConversationSummarizerInConversationUSB = 0x80000,
        ucConversationSummarizerRemoteP2POnHoldWithoutMusic = 0x100000,
        /// <summary>
        /// 0x600 is LocalP2PSipOnHold (0x200) plus LocalP2PTelOnHold (0x400).
        /// </summary>
        ucConversationSummarizerLocalP2POnHold = 0x600,
        /// <summary>
        /// 0xE00 adds LocalConfOnHold (0x800) to those two bits.
        /// </summary>
        ucConversationSummarizerLocalOnHold = 0xE00,
        /// <summary>
        /// 0x181C0 is 0x40 + 0x80 + 0x100 + 0x8000 + 0x10000, that is InConversationSip,
        /// InConversationTel, InConferenceCall, EarlyMediaSip and EarlyMediaTel; test membership
        /// with (state &amp; mask) != 0.
        /// </summary>
        ucConversationSummarizerInConversation = 0x181C0,
        /// <summary>
        /// -1 has every bit set, so it overlaps any state.
        /// </summary>
        ucConversationSummarizerAllStates = -1
    }
}
