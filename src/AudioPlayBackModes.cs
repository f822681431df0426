/*
 * Playback modes whose values 1, 2, 4 and 8 are separate bits, so they can be combined.
 */
namespace UCCollaborationLib {
    
    
    /// <remarks>
    /// The enumeration UCCollaborationLib.AudioPlayBackModes.
    /// </remarks>
    public enum AudioPlayBackModes {
        
        ucAudioFeedbackNone = 0,
        
        ucAudioFeedbackAlert = 1,
        
        ucAudioFeedbackCommunication = 2,
        
        ucAudioFeedbackHandset = 4,
        
        ucAudioFeedbackRinging = 8,
        
        /// <summary>
        /// Equals Alert 1 plus Communication 2.
        /// </summary>
        ucAudioFeedbackAlertAndCommunication = 3,
        
        /// <summary>
        /// This is int.MinValue, which sets only the highest bit.
        /// </summary>
        ucAudioFeedbackSuppressOnDeskphones = -2147483648,
    }
}
