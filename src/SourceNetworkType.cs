namespace UCCollaborationLib {
    /// <summary>
    /// The Source network.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public enum SourceNetworkType {
        
        /// <summary>
        /// Classification is unknown.
        /// </summary>
        ucSourceNetworkUnknown = 0,
        
        /// <summary>
        /// Endpoint is in the enterprise.
        /// </summary>
        ucSourceNetworkEnterprise = 1,
        
        /// <summary>
        /// Endpoint is in a Federated enterprise.
        /// </summary>
        ucSourceNetworkFederatedEnterprise = 2,
        
        /// <summary>
        /// Endpoint is external through federation.
        /// </summary>
        ucSourceNetworkFederatedPublic = 3,
    }
}
