/*
 * Channel states numbered 0 to 6 as plain values, not bits: SendReceive is 5, not Send 3 | Receive
 * 4, which would be 7.
 */
namespace UCCollaborationLib {
    
    
    /// <remarks>
    /// The enumeration UCCollaborationLib.ChannelState.
    /// </remarks>
    public enum ChannelState {
        
        ucChannelStateNone = 0,
        
        ucChannelStateConnecting = 1,
        
        ucChannelStateNotified = 2,
        
        ucChannelStateSend = 3,
        
        ucChannelStateReceive = 4,
        
        ucChannelStateSendReceive = 5,
        
        ucChannelStateInactive = 6,
    }
}
