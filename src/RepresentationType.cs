namespace UCCollaborationLib {
    /// <summary>
    /// The representation type.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public enum RepresentationType {
        
        /// <summary>
        /// The representation is a delegate.
        /// </summary>
        ucRepresentationTypeDelegate = 0,
        
        /// <summary>
        /// The representation is a team.
        /// </summary>
        ucRepresentationTypeTeam = 1,
        
        /// <summary>
        /// The representation is an automatic call distributor (ACD).
        /// </summary>
        ucRepresentationTypeAutomaticCallDistributor = 2,
    }
}
