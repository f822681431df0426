namespace UCCollaborationLib {
    /// <summary>
    /// The unified communication type. 
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public enum UnifiedCommunicationType {
        
        /// <summary>
        /// The unified communication type status of the user is unknown.
        /// </summary>
        ucUnifiedCommunicationUnknown = 0,
        
        /// <summary>
        /// The unified communication status of the user is unified communication enabled.
        /// </summary>
        ucUnifiedCommunicationEnabled = 1,
        
        /// <summary>
        /// The unified communication status of the user is not unified communication enabled.
        /// </summary>
        ucUnifiedCommunicationNotEnabled = 2,
    }
}
