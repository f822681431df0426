/*
 * Access types at hex 0x1, 0x10, 0x100 and 0x1000, each in its own hex digit; Unknown is 0.
 */
namespace UCCollaborationLib {
    
    
    /// <remarks>
    /// The enumeration UCCollaborationLib.ConferenceAccessType.
    /// </remarks>
    public enum ConferenceAccessType {
        
        ucConferenceAccessTypeUnknown = 0,
        
        ucConferenceAccessTypeOpen = 1,
        
        ucConferenceAccessTypeClosed = 16,
        
        ucConferenceAccessTypeAnonymous = 256,
        
        ucConferenceAccessTypeLocked = 4096,
    }
}
