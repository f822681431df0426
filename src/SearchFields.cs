namespace UCCollaborationLib {
    /// <summary>
    /// The search fields.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public enum SearchFields {
        
        /// <summary>
        /// The search fields include the first name.
        /// </summary>
        ucSearchFirstName = 1,
        
        /// <summary>
        /// The search field include the last name.
        /// </summary>
        ucSearchLastName = 2,

        /// <summary>
        /// The search field include the display name.
        /// </summary>
        ucSearchDisplayName = 4,

        /// <summary>
        /// The search field include the company.
        /// </summary>
        ucSearchCompany = 8,

        /// <summary>
        /// The search field includes all of the email addresses.
        /// </summary>
        ucSearchEmailAddresses = 32,
        
        /// <summary>
        /// The search field includes the primary email address.
        /// </summary>
        ucSearchPrimaryEmailAddress = 16,
        
        /// <summary>
        /// The search fields include the alias.
        /// </summary>
        ucSearchAlias = 64,
        
        /// <summary>
        /// The search fields include all of the phone numbers.
        /// </summary>
        ucSearchPhoneNumbers = 128,
        
        /// <summary>
        /// The search fields include all of the phone number extensions.
        /// </summary>
        ucSearchPhoneExtention = 256,
        
        /// <summary>
        /// The search fields include all supported fields. 
        /// </summary>
        ucSearchAllFields = -1,
    }
}
