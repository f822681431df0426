/*
 * Modalities of a conversation, combined as flags where several are meant.
 */
namespace UCCollaborationLib {
    
    
    /// <remarks>
    /// The enumeration UCCollaborationLib.ModalityTypes.
    /// </remarks>
    [System.Flags]
    public enum ModalityTypes {
        
        ucModalityTypesNone = 0,
        
        ucModalityTypesInstantMessage = 1,
        
        ucModalityTypesAudioVideo = 2,
        
        ucModalityTypesContentSharing = 4,
    }
}
