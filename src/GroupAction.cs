/*
 * Actions that a group is asked whether it can perform, optionally for one contact.
 */
namespace UCCollaborationLib {
    
    
    /// <remarks>
    /// The enumeration UCCollaborationLib.GroupAction.
    /// </remarks>
    public enum GroupAction {
        
        ucGroupActionAddContact = 0,
        
        ucGroupActionRemoveContact = 1,
        
        ucGroupActionRename = 2,
        
        ucGroupActionDelete = 3,
    }
}
