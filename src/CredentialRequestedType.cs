/*
 * Reasons a credential can be requested, numbered 0 to 13 in order. Unknown is the last value, 13,
 * so inserting a member before it would shift its integer and break matching with the native
 * component.
 */
namespace UCCollaborationLib
{
    public enum CredentialRequestedType
    {
        ucCredentialRequestSignIn = 0x0,
        ucCredentialRequestGlobalAddressListImport,
        ucCredentialRequestDGExpansion,
        ucCredentialRequestCalendarData,
        ucCredentialRequestAutoUpdate,
        ucCredentialRequestWebSearch,
        ucCredentialRequestPhotoProvider,
        ucCredentialRequestSharePointManagement,
        ucCredentialRequestCertificateProvider,
        ucCredentialRequestLocationProvider,
        ucCredentialRequestResponseGroupServer,
        ucCredentialRequestAnonymousSignIn,
        ucCredentialRequestBitsDownloadManager,
        ucCredentialRequestUnknown
    }
}
