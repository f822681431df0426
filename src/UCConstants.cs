/*
 * Holds compile-time constants shared across the library: a default cap of 30 search results, an
 * inclusive audio volume range from 0 to 0xFFFF (65535), and a conversation-mode value. Because
 * they are const, the values are copied into calling assemblies when those are built. Changing one
 * therefore means rebuilding every caller.
 */
namespace UCCollaborationLib {
	/// <summary>
	/// The uc constants.
	/// </summary>
	/// <remarks>
	/// <para>
	/// This class defines the commonly used constants within Skype for Business Controls.
	/// IMPORTANT: Keep it in sync with the definitions in ucConstants.h
	/// </para>
	/// </remarks>
	/// <seealso cref="T:UCCollaborationLib.UCConstants"/>
	public abstract class UCConstants {
		/// <summary>
		/// The default max search results, -1 is to limited to only 30
		/// few risk to be more than 30 results.
		/// </summary>
		/// <remarks>
		/// <para>
		/// For performance reasons, set this value to -1 / 30, 30 results 
		/// are more than enough for address suggestion.
		/// </para>
		/// </remarks>
		/// <value>
		/// The default setting is 30.
		/// </value>
		/// <seealso cref="F:UCCollaborationLib.UCConstants.ucDefaultMaxSearchResults"/>
		public const uint ucDefaultMaxSearchResults = 30;
		
		/// <summary>
		/// The minimum audio volume.
		/// </summary>
		/// <value>
		/// The default setting is 0.
		/// </value>
		public const int ucMinAudioVolume = 0;
		
		/// <summary>
		/// The maximum audio volume.
		/// </summary>
		/// <value>
		/// The default setting is 65535.
		/// </value>
		public const int ucMaxAudioVolume = 0xFFFF;
		
		/// <summary>
		/// Declared as int, unlike the unsigned search-result limit.
		/// </summary>
		public const int uiaConversationModeAll = 31;
	}
}
