namespace UCCollaborationLib {
    /// <summary>
    /// The search provider status type.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public enum SearchProviderStatusType {
        
        /// <summary>
        /// The asynchronous synchronization operation has not started.
        /// </summary>
        ucProviderStatusSyncNotStarted = 0,
        
        /// <summary>
        /// The asynchronous synchronization operation is in progress.
        /// </summary>
        ucProviderStatusSyncInProgress = 1,
        
        /// <summary>
        /// The asynchronous synchronization operation has succeeded. 
        /// </summary>
        ucProviderStatusSyncSucceeded = 2,
        
        /// <summary>
        /// The asynchronous synchronization operation has succeeded. Only valid for <see cref="P:UCCollaborationLib.ISearchProviderStatus.Provider"/> is <see cref="P:UCCollaborationLib.SearchProviders.ucSearchProviderWindowsAddressBook"/>. Means search is only available for internal network.
        /// </summary>
        ucProviderStatusSyncSucceededForInternalOnly = 3,

        /// <summary>
        /// The asynchronous synchronization operation has succeeded. Only valid for <see cref="P:UCCollaborationLib.ISearchProviderStatus.Provider"/> is <see cref="P:UCCollaborationLib.SearchProviders.ucSearchProviderWindowsAddressBook"/>.  Means search is only available for external network.
        /// </summary>
        ucProviderStatusSyncSucceededForExternalOnly = 4,

        /// <summary>
        /// The asynchronous synchronization operation failed.
        /// </summary>
        ucProviderStatusOtherFailure = 1000,
        
        /// <summary>
        /// The search database on the local drive could not be read. 
        /// </summary>
        ucProviderStatusLocalDatabaseFailure = 1001,
        
        /// <summary>
        /// The LDAP server address provided by the auto-configuration file is not valid.
        /// </summary>
        ucProviderStatusFileNotFound = 1002,
        
        /// <summary>
        /// The LDAP server address provided by the auto-configuration file is not found.
        /// </summary>
        ucProviderStatusFileCorrupted = 1003,

        /// <summary>
        /// The username and the password have not been entered.
        /// </summary>
        ucProviderStatusCredentialsNotEntered = 1004,
        
        /// <summary>
        /// The search provider has not been configured.
        /// </summary>
        ucProviderStatusNotConfigured = 1005,
        
        /// <summary>
        /// The search provider failed to initialize. Currently only for Windows Address Book.
        /// </summary>
        ucProviderStatusInitializationFailed = 1006,
    }
}
