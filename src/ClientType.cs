/*
 * Client types start at 1, so the default value 0 matches none of the members.
 */
namespace UCCollaborationLib {
    
    
    /// <remarks>
    /// The enumeration UCCollaborationLib.ClientType.
    /// </remarks>
    public enum ClientType {
        
        ucClientTypeUC = 1,
        
        ucClientTypeDelegator = 2,
        
        ucClientTypeResponseGroup = 3,
    }
}
