namespace UCCollaborationLib {
    /// <summary>
    /// The stand-alone client sign in configuration type.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public enum SignInConfigurationType {
        
        /// <summary>
        /// Check if the scenario mode can be changed.
        /// </summary>
        ucCanSetMode = 0,
        
        /// <summary>
        /// Check if the transport protocol can be changed.
        /// </summary>
        ucCanSetTransport = 1,
        
        /// <summary>
        /// Check if the internal server address can be changed.
        /// </summary>
        ucCanSetInternalServer = 2,
        
        /// <summary>
        /// Check if the external server address can be changed.
        /// </summary>
        ucCanSetExternalServer = 3,
        
        /// <summary>
        /// Check if the save password setting can be changed.
        /// </summary>
        ucCanSetSavePassword = 4,
    }
}
