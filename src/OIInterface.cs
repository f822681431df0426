/*
 * Interfaces that the Office integration hands out.
 */
namespace UCCollaborationLib {
    
    
    /// <remarks>
    /// The enumeration UCCollaborationLib.OIInterface.
    /// </remarks>
    public enum OIInterface {
        
        ucOIInterfaceClient = 0,
        
        ucOIInterfaceContactManager = 1,
        
        ucOIInterfaceSelf = 2,
    }
}
