/*
 * Reasons numbered 0 to 6 without gaps; the default value 0 is None, which is a separate member
 * from Unknown at 6.
 */
namespace UCCollaborationLib {
    
    
    /// <remarks>
    /// The enumeration UCCollaborationLib.CallUnparkReason.
    /// </remarks>
    public enum CallUnparkReason {
              
        ucUnparkReasonNone = 0,
        
        ucUnparkReasonAbandoned = 1,
        
        ucUnparkReasonDisconnected = 2,
        
        ucUnparkReasonFallback = 3,
        
        ucUnparkReasonRetrieved = 4,
        
        ucUnparkReasonRingback = 5,
        
        ucUnparkReasonUnknown = 6,
    }
}
