/*
 * Origins a contact can have, with ucContactSourceUnknown as the zero value.
 */
namespace UCCollaborationLib
{
    public enum ContactSourceTypes
    {
        ucContactSourceExchangeService = 4,
        ucContactSourceGlobalAddressList = 1,
        ucContactSourceUnknown = 0,
        ucContactSourceWindowsAddressBook = 2
    }
}
