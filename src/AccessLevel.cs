/*
 * Access levels: Default is 0, External through Friends rise in steps of 100 from 100 to 400, and
 * Blocked stands apart at 32000.
 */
namespace UCCollaborationLib {
    
    
    /// <remarks>
    /// The enumeration UCCollaborationLib.AccessLevel.
    /// </remarks>
    public enum AccessLevel {

        ucAccessLevelDefault = 0,

        ucAccessLevelExternal = 100,

        ucAccessLevelColleague = 200,

        ucAccessLevelWorkgroup = 300,

        ucAccessLevelFriends = 400,

        ucAccessLevelBlocked = 32000,
    }
}
