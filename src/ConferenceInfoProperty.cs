/*
 * Keys for ConferenceInfoPropertyDictionaryClass: Add stores a value under a key, TryGetValue,
 * ContainsKey and Remove look one up, and GetKeyAt returns the key held at an int index. The
 * values are large and far apart, so a member cannot serve as the index that GetKeyAt, GetValueAt
 * and RemoveAt take.
 */
namespace UCCollaborationLib {
    
    
    /// <remarks>
    /// The enumeration UCCollaborationLib.ConferenceInfoProperty.
    /// </remarks>
    public enum ConferenceInfoProperty {
        
        ucConfInfoSubject = 393217,
        
        ucConfInfoExpiryTime = 1342570498,
        
        ucConfInfoOrganizerRoamingData = 393219,
        
        ucConfInfoNotificationData = 393220,
        
        ucConfInfoAttendees = 1074135045,
        
        ucConfInfoLeaders = 1074135046,
        
        ucConfInfoModalities = 537264135,
        
        ucConfInfoAdmissionKey = 393224,
        
        ucConfInfoPresentationModeEnabled = 268828681,
        
        ucConfInfoCollaborationModeEnabled = 268828682,
        
        ucConfInfoAutoAttendentEnabled = 268828683,
        
        ucConfInfoTelephonyAccessId = 393228,
        
        ucConfInfoAdmissionKeyRequired = 268828685,
        
        ucConfInfoInternalWebLocation = 393230,
        
        ucConfInfoExternalWebLocation = 393231,
        
        ucConfInfoIsStatic = 268828688,
        
        ucConfInfoAutopromote = 805699601,
        
        /// <summary>
        /// Several members from here on drop the ucConfInfo prefix but are used as keys in the same
        /// way.
        /// </summary>
        ucPSTNLobbyBypass = 268828690,
        
        ucACPTollNumber = 393235,
        
        ucACPTollFreeNumber = 393236,
        
        ucACPDomain = 393237,
        
        ucACPLeaderPasscode = 393238,
        
        ucACPParticipantPasscode = 393239,
        
        ucACPShowTollNumber = 268828696,
        
        ucACPShowTollFreeNumber = 268828697,
        
        ucACPEnableCallMe = 268828698,
        
        ucIsACPEnable = 268828699,
        
        ucConfInfoGlobalAnnouncements = 268861441,
    }
}
