/*
 * Kinds of presentity a contact can be, with ucContactPresentityUnknown as zero.
 */
namespace UCCollaborationLib
{
    public enum ContactType
    {
        ucContactPresentityAutoAttendant = 3,
        ucContactPresentityAutomatedBot = 4,
        ucContactPresentityHuntgroup = 2,
        ucContactPresentityPerson = 1,
        ucContactPresentityUnknown = 0
    }
}
