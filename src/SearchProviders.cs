namespace UCCollaborationLib {
    /// <summary>
    /// The search providers.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public enum SearchProviders {
        
        /// <summary>
        /// The search provider is the default.
        /// </summary>
        ucSearchProviderDefault = 0,
        
        /// <summary>
        /// Search exchange provider.
        /// </summary>
        ucSearchProviderExchangeService = 1,
        
        /// <summary>
        /// Search Lync server's global address list.
        /// </summary>
        ucSearchProviderGlobalAddressList = 2,
        
        /// <summary>
        /// Search Windows address book.
        /// </summary>
        ucSearchProviderWindowsAddressBook = 4,
        
        /// <summary>
        /// Search other public contacts, such as google contacts, etc.
        /// </summary>
        ucSearchProviderOtherContacts = 8,
        
        /// <summary>
        /// Search local personal contacts set by user.
        /// </summary>
        ucSearchProviderPersonalContacts = 16,
        
        /// <summary>
        /// The search provider will return exact match only.
        /// </summary>
        ucSearchProviderExpert = 65535,
    }
}
