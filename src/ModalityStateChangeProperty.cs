/*
 * Keys of the data that comes with a modality state change.
 */
namespace UCCollaborationLib {
    
    
    /// <remarks>
    /// The enumeration UCCollaborationLib.ModalityStateChangeProperty.
    /// </remarks>
    public enum ModalityStateChangeProperty {
        
        ucModalityStateChangePropertyReason = 0,
        
        ucModalityStateChangePropertyStatusCode = 1,
    }
}
