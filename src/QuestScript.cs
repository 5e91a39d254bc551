/*
 * Each frame turns on this quest's Light child and, by the object's name, shows ButtonPlay: always
 * for Quest1, and for the others once their GlobalData flag equals 1.
 */
using UnityEngine;

public class QuestScript : MonoBehaviour {

	private bool target;

	private GameObject Light;

	public GameObject ButtonPlay;


	// Use this for initialization
	void Start () {
	// The Light child must exist, or reading its gameObject here throws.
	Light = transform.FindChild("Light").gameObject;
	}
	
	// Update is called once per frame
	void Update () {


			Light.SetActive (true);

	// Quest2 waits on FrenchComplite, Quest3 on PartyComplite, Quest4 on PicnicComplite and Random
	// on DateComplite. This script never hides the button again.
	switch (this.gameObject.name) {
			case "Quest1":
				ButtonPlay.SetActive (true); 

			break;

			case "Quest2":
				if (GlobalData.FrenchComplite == 1) {
					ButtonPlay.SetActive (true);
				}
			break;

			case "Quest3":
				if (GlobalData.PartyComplite == 1) {
					ButtonPlay.SetActive (true);
				}
			break;

			case "Quest4":
				if (GlobalData.PicnicComplite == 1) {
					ButtonPlay.SetActive (true);
				}
			break;

			case "Random":
				if (GlobalData.DateComplite == 1) {
					ButtonPlay.SetActive (true);
				}
			break;

		}

        
	}
}
