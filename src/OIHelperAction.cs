/*
 * Actions that the Office-integration helper is notified about.
 */
namespace UCCollaborationLib {
    
    
    /// <remarks>
    /// The enumeration UCCollaborationLib.OIHelperAction.
    /// </remarks>
    public enum OIHelperAction {
        
        ucOIHelperActionInitialize = 0,
        
        ucOIHelperActionShutdown = 1,
    }
}
