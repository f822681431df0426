namespace UCCollaborationLib {
    /// <summary>
    /// Transfer options.
    /// </summary>
    public enum TransferOptions {
        
        /// <summary>
        /// There are no transfer options.
        /// </summary>
        ucTransferOptionsNone = 0,
        
        /// <summary>
        /// Disallow redirection.
        /// </summary>
        ucTransferOptionsDisallowRedirection = 1,
        
        /// <summary>
        /// Include the active context.
        /// </summary>
        ucTransferOptionsIncludeActiveContext = 2,
        
        /// <summary>
        /// Include all contexts.
        /// </summary>
        ucTransferOptionsIncludeAllContexts = 4,
    }
}
