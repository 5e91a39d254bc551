using UnityEngine;

/// <summary>
/// Has no behaviour; attaching it changes nothing.
/// </summary>
public class PenScript : MonoBehaviour {
	

	// Update is called once per frame
	void Update () {

	}
}
