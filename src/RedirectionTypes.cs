namespace UCCollaborationLib {
    /// <summary>
    /// The direction type.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public enum RedirectionTypes {
        
        /// <summary>
        /// Reply with instant message.
        /// </summary>
        ucRedirectionTypesReplyWithInstantMessage = 1,
        
        /// <summary>
        /// Reply with audio video.
        /// </summary>
        ucRedirectionTypesReplyWithAudioVideo = 2,
        
        /// <summary>
        /// Forward to an external voice mail.
        /// </summary>
        ucRedirectionTypesForwardToVoiceMail = 4,
        
        /// <summary>
        /// Forward to an external contact.
        /// </summary>
        ucRedirectionTypesForwardToContact = 8,
        
        /// <summary>
        /// No redirection
        /// </summary>
        ucRedirectionTypesNone = 0,
    }
}
