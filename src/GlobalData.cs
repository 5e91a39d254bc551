
/// <summary>
/// The game's state, shared between its scenes.
/// </summary>
public static class GlobalData {

	// The selected finger: 0 for none, 1 to 5 for the fingers.
	public static int NumberFinger;
	// The build mode: 1 paints; it also picks the princess portrait.
	public static int ModeBuild;
	// The player's gold.
	public static int Score;

	// Set to 1 when the scenario is complete; each one unlocks the next quest.
	public static int FrenchComplite;
	public static int PartyComplite;
	public static int PicnicComplite;
	public static int DateComplite;
}
