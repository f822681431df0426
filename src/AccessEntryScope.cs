/*
 * Scopes that say who an access entry covers; AccessPermissionClass.TryGetValue and GetAccessEntry
 * each take one together with an entry id string.
 */
namespace UCCollaborationLib {
    
    
    /// <remarks>
    /// The enumeration UCCollaborationLib.AccessEntryScope.
    /// </remarks>
    public enum AccessEntryScope {
        
        ucAccessEntryScopeUser = 0,
        
        ucAccessEntryScopeDomain = 1,
        
        ucAccessEntryScopeEnterprise = 2,
        
        ucAccessEntryScopeFederated = 3,
        
        ucAccessEntryScopePublic = 4,
        
        ucAccessEntryScopeEveryone = 5,
    }
}
