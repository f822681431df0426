/*
 * Items of contact information that a subscription asks for and that a contact reports as changed.
 */
namespace UCCollaborationLib {
    
    
    /// <remarks>
    /// The enumeration UCCollaborationLib.ContactInformationType.
    /// </remarks>
    public enum ContactInformationType {
        
        ucContactInformationTypeAvailability = 0,
        
        ucContactInformationTypeActivity = 1,
        
        ucContactInformationTypeDisplayName = 2,
        
        ucContactInformationTypeEmailAddresses = 3,
        
        ucContactInformationTypeTitle = 4,
        
        ucContactInformationTypeCompany = 5,
        
        ucContactInformationTypeDepartment = 6,
        
        ucContactInformationTypeOffice = 7,
        
        ucContactInformationTypePersonalNote = 8,
        
        ucContactInformationTypeUri = 9,
    }
}
