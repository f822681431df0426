/*
 * Kinds of group that a group collection filters by.
 */
namespace UCCollaborationLib {
    
    
    /// <remarks>
    /// The enumeration UCCollaborationLib.GroupType.
    /// </remarks>
    public enum GroupType {
        
        ucGroupTypeCustomGroup = 0,
        
        ucGroupTypeDistributionGroup = 1,
        
        ucGroupTypeFavoriteContacts = 2,
        
        ucGroupTypeFrequentContacts = 3,
        
        ucGroupTypeRecentContacts = 4,
    }
}
