// Stand-in for the engine's sample first-person controller: only the two fields that catanim reads.
// The start sets them from the player's typed input.
namespace UnitySampleAssets.Characters.FirstPerson {
	public class FirstPersonController {
		public static float vertical;	// the stick's forward value
		public static bool _jumping;
	}
}
