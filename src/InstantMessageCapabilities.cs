/*
 * Capabilities of an instant-message modality.
 */
namespace UCCollaborationLib {
    
    
    /// <remarks>
    /// The enumeration UCCollaborationLib.InstantMessageCapabilities.
    /// </remarks>
    [System.Flags]
    public enum InstantMessageCapabilities {
        
        ucInstantMessageCapabilitiesNone = 0,
        
        ucInstantMessageCapabilitiesPlainText = 1,
        
        ucInstantMessageCapabilitiesRichText = 2,
        
        ucInstantMessageCapabilitiesEmoticons = 4,
    }
}
