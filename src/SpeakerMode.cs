namespace UCCollaborationLib {
    /// <summary>
    /// Speaker mode.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public enum SpeakerMode {
        
        /// <summary>
        /// Speaker is off.
        /// </summary>
        ucSpeakerOff = 0,
        
        /// <summary>
        /// Speaker is on.
        /// </summary>
        ucSpeakerOn = 1,
    }
}
