/*
 * Kinds of phone endpoint that the self object creates, sets and removes phones by.
 */
namespace UCCollaborationLib {
    
    
    /// <remarks>
    /// The enumeration UCCollaborationLib.ContactEndpointType.
    /// </remarks>
    public enum ContactEndpointType {
        
        ucContactEndpointTypeWorkPhone = 0,
        
        ucContactEndpointTypeMobilePhone = 1,
        
        ucContactEndpointTypeHomePhone = 2,
        
        ucContactEndpointTypeOtherPhone = 3,
    }
}
