/*
 * Channel kinds numbered 0 to 2; the default value 0 is audio.
 */
namespace UCCollaborationLib {
    
    
    /// <remarks>
    /// The enumeration UCCollaborationLib.ChannelType.
    /// </remarks>
    public enum ChannelType {
        
        ucChannelAudio = 0,
        
        ucChannelVideo = 1,
        
        ucChannelVideoPano = 2,
    }
}
