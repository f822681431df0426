namespace UCCollaborationLib {
    /// <summary>
    /// The supported features.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public enum SupportedFeatures {
        
        /// <summary>
        /// There are no features supported. 
        /// </summary>
        ucNone = 0,
        
        /// <summary>
        /// Delegator contexts are supported.
        /// </summary>
        ucDelegatorContexts = 1,

        /// <summary>
        /// Instant Messaging with GIF is supported.
        /// </summary>
        ucInstantMessageGif = 2,

        /// <summary>
        /// Instant Messaging with Ink is supported.
        /// </summary>
        ucInstantMessageInk = 4,

        /// <summary>
        /// Instant Messaging with RTF is supported.
        /// </summary>
        ucInstantMessageRtf = 8,

        /// <summary>
        /// Instant Messaging with HTML is supported.
        /// </summary>
        ucInstantMessageHtml = 16,
        
        /// <summary>
        /// Phone pairing is supported.
        /// </summary>
        ucPhonePairing = 32,
        
        /// <summary>
        /// Application sharing is supported.
        /// </summary>
        ucApplicationSharing = 64,
        
        /// <summary>
        /// Legacy application sharing is supported.
        /// </summary>
        ucLegacyApplicationSharing = 128,
        
        /// <summary>
        /// Application invites are supported.
        /// </summary>
        ucApplicationInvite = 256,
        
        /// <summary>
        /// Audio is supported.
        /// </summary>
        ucAudio = 512,
        
        /// <summary>
        /// File transfer is supported.
        /// </summary>
        ucFileTransfer = 1024,
        
        /// <summary>
        /// Video is supported.
        /// </summary>
        ucVideo = 2048,
        
        /// <summary>
        /// Instant messages are supported.
        /// </summary>
        ucInstantMessage = 4096,
        
        /// <summary>
        /// Branch office resiliency is supported. 
        /// </summary>
        ucBranchOfficeResiliency = 8192,
        
        /// <summary>
        /// Registrar clustering is supported.
        /// </summary>
        ucRegistrarClustering = 16384,
        
        /// <summary>
        /// Dynamic Host Configuration Protocol (DHCP) discovery is supported.
        /// </summary>
        ucDhcpServerDiscovery = 32768,
        
        /// <summary>
        /// Pin-based bootstrapping is supported.
        /// </summary>
        ucPinBasedBootstrapping = 65536,

        /// <summary>
        /// Trust models promps are supported.
        /// </summary>
        ucTrustModelPrompt = 131072,
        
        /// <summary>
        /// Data conferencing is supported.
        /// </summary>
        ucDataConferencing = 262144,
        
        /// <summary>
        /// Recording is supported.
        /// </summary>
        ucRecording = 524288,

        /// <summary>
        /// Can show lobby is supported.
        /// </summary>
        ucCanShowLobby = 1048576,
        
        /// <summary>
        /// All features are supported.
        /// </summary>
        ucAllFeatures = -1,
    }
}
