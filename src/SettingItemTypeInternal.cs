namespace UCCollaborationLib {
    /// <summary>
    /// The setting item internal types.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public enum SettingItemTypeInternal {
        
        /// <summary>
        /// The internal setting item of Video Application Sharing (get).
        /// </summary>
        ucPC2PCVideoEnabled,
        
        /// <summary>
        /// The internal setting item of Multi Channel Enabled (get).
        /// </summary>
        ucAVConferencingEnable,
        
        /// <summary>
        /// The internal setting item of Audio Setting (get). <see cref="ucAudioSetting"/>
        /// </summary>
        ucAudioSetting,
        
        /// <summary>
        /// The internal setting item of Allowed Application Sharing Level (get). <see cref="ucAllowedAppSharingLevel"/>
        /// </summary>
        ucAllowedAppSharingLevel,
        
        /// <summary>
        /// The internal setting item of Application Sharing Enabled (get). <see cref="ucEnableAppSharing"/>
        /// </summary>
        ucEnableAppSharing,
        
        /// <summary>
        /// The internal setting item of Photo (get). <see cref="ucPhotoBase64"/>
        /// </summary>
        ucPhotoBase64,
        
        /// <summary>
        /// The internal setting item of DefaultLCID (get). <see cref="ucDefaultLCID"/>
        /// </summary>
        ucDefaultLCID,
        
        /// <summary>
        /// The internal setting item of CurrentLocation (get). 
        /// </summary>
        ucCurrentLocation,
    }
}
