/*
 * Credential request outcomes, where unknown is zero, followed by success and failure.
 */
namespace UCCollaborationLib
{
    public enum CredentialRequestResult
    {
        ucCredsResultUnknown = 0x0,
        ucCredsResultSuccess,
        ucCredsResultFailure
    }
}
