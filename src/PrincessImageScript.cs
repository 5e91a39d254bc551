/*
 * Each frame sets this object's UI Image to the PrincessDialog sprite for GlobalData.ModeBuild 0
 * to 3, loading it from Resources again each time; any other value keeps the current sprite.
 */
using UnityEngine;

public class PrincessImageScript : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
		switch (GlobalData.ModeBuild) {
		case 0: GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("PrincessDialog/1", typeof(Sprite)) as Sprite; break;
		case 1: GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("PrincessDialog/2", typeof(Sprite)) as Sprite; break;
		case 2: GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("PrincessDialog/3", typeof(Sprite)) as Sprite; break;
		case 3: GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load("PrincessDialog/4", typeof(Sprite)) as Sprite; break;
		}
		}
}
