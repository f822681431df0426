namespace UCCollaborationLib {
    /// <summary>
    /// Source of the change to soft mute state.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public enum SoftMuteChangeInitiator {
        
        /// <summary>
        /// The change was initiated by the local user, using the mute button.
        /// </summary>
        ucMuteInitiatorLocal = 0,
        
        /// <summary>
        /// The change was initiated by a remote user muting the conference.
        /// </summary>
        ucMuteInitiatorRemote = 1,
        
        /// <summary>
        /// The change was initiated by a user joining the conference.
        /// </summary>
        ucMuteInitiatorJoin = 2,
    }
}
