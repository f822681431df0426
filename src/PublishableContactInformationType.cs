/*
 * Items of contact information that the self object can publish.
 */
namespace UCCollaborationLib {
    
    
    /// <remarks>
    /// The enumeration UCCollaborationLib.PublishableContactInformationType.
    /// </remarks>
    public enum PublishableContactInformationType {
        
        ucPublishableContactInformationTypeAvailability = 0,
        
        ucPublishableContactInformationTypePersonalNote = 1,
        
        ucPublishableContactInformationTypeLocation = 2,
        
        ucPublishableContactInformationTypeActivityId = 3,
    }
}
