/*
 * Keys for the per-contact settings read through ContactSettingDictionaryClass. The values must
 * match the native library's values.
 */
namespace UCCollaborationLib
{
    public enum ContactSetting
    {
        ucContactAccessLevel = 0x30000001,
        ucContactDefaultContactEndpoint = 0x40000004,
        ucContactExchangeServiceEntryId = 2,
        ucContactSource = 0x30000003,
        ucContactTagged = 0x10000000
    }
}
