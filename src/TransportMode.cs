namespace UCCollaborationLib {
    /// <summary>
    /// The transport.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public enum TransportMode {
        
        /// <summary>
        /// The transport type is TCP.
        /// </summary>
        ucTcpTransport = 0,
        
        /// <summary>
        /// The transport type is TLS.
        /// </summary>
        ucTlsTransport = 1,
    }
}
