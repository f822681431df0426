/*
 * Admission types numbered 1 to 4 with no zero member; the numbers differ from
 * ConferenceAccessType, where Closed is 16.
 */
namespace UCCollaborationLib {
    
    /// <remarks>
    /// The enumeration UCCollaborationLib.ConferenceAdmissionType.
    /// </remarks>
    public enum ConferenceAdmissionType {
        
        ucOpenAuthenticated = 1,
        
        ucClosedAuthenticated = 2,
        
        ucAnonymous = 3,
        
        ucLocked = 4,
    }
}
