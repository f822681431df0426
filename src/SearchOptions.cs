namespace UCCollaborationLib {
    /// <summary>
    /// The search options.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public enum SearchOptions {
        
        /// <summary>
        /// The default search options.
        /// </summary>
        ucSearchDefault = 0,
        
        /// <summary>
        /// The search is to match the whole word.
        /// </summary>
        ucSearchMatchWholeWord = 1,
        
        /// <summary>
        /// The search is to return contacts only.
        /// </summary>
        ucSearchContactsOnly = 2,
        
        /// <summary>
        /// The search will include records without a SIP URI or TEL URI.
        /// </summary>
        ucSearchIncludeContactsWithoutSipOrTelUri = 4,
        
        /// <summary>
        /// The search is allow progredssive callback options.
        /// </summary>
        ucSearchAllowProgressiveCallback = 268435456,
    }
}
