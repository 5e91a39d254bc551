using UnityEngine;

/// <summary>
/// The scenario of the ScenarioMode scene: the build mode that it asks for, and how many fingers
/// were brushed for the first time.
/// </summary>
public class ScenarioScript : MonoBehaviour {

	// Copied to GlobalData.ModeBuild when a finger is selected; set on the scene object.
	public int ModePublicBuild;
	// Counted up by NewPaintScript.SelectFinger.
	public int Firstbrushint;
}
