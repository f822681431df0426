namespace UCCollaborationLib {
    /// <summary>
    /// The utilities actions.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public enum UtilitiesAction {
        
        /// <summary>
        /// Show the properties dialog.
        /// </summary>
        ucUtilitiesActionShowPropertiesDialog = 0,
        
        /// <summary>
        /// Add to the external contacts.
        /// </summary>
        ucUtilitiesActionAddToExternalContacts = 1,
        
        /// <summary>
        /// Find previous conversations.
        /// </summary>
        ucUtilitiesActionFindPreviousConverstations = 2,
        
        /// <summary>
        /// Compose an email.
        /// </summary>
        ucUtilitiesActionComposeEmail = 3,
        
        /// <summary>
        /// Schedule a meeting.
        /// </summary>
        ucUtilitiesActionScheduleMeeting = 4,
    }
}
