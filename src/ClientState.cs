/*
 * Client states numbered 0 to 6; Initializing has the top value, 6, so a check such as value >=
 * SignedIn also matches it.
 */
namespace UCCollaborationLib {
    
    
    /// <remarks>
    /// The enumeration UCCollaborationLib.ClientState.
    /// </remarks>
    public enum ClientState {
        
        ucClientStateUninitialized = 0,
        
        ucClientStateSignedOut = 1,
        
        ucClientStateSigningIn = 2,
        
        ucClientStateSignedIn = 3,
        
        ucClientStateSigningOut = 4,
        
        ucClientStateShuttingDown = 5,
        
        ucClientStateInitializing = 6,
    }
}
