/*
 * Features that the Office integration reports as supported for a version.
 */
namespace UCCollaborationLib {
    
    
    /// <remarks>
    /// The enumeration UCCollaborationLib.OIFeature.
    /// </remarks>
    [System.Flags]
    public enum OIFeature {
        
        ucOIFeatureNone = 0,
        
        ucOIFeaturePresence = 1,
        
        ucOIFeatureContacts = 2,
        
        ucOIFeatureConversations = 4,
    }
}
