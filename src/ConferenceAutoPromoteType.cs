/*
 * Auto-promote types at 0, 1, 2 and 4; no member has the value 3, so 1 | 2 names nothing.
 */
namespace UCCollaborationLib {
    
    
    /// <remarks>
    /// The enumeration UCCollaborationLib.ConferenceAutoPromoteType.
    /// </remarks>
    public enum ConferenceAutoPromoteType {
        
        ucAutoPromoteUnknown = 0,
        
        ucAutoPromoteNone = 1,
        
        ucAutoPromoteAuthenticated = 2,
        
        ucAutoPromoteAll = 4,
    }
}
