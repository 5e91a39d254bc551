/*
 * Paints onto nails. While the left mouse button is held in build mode 1, each frame spawns two
 * copies of a pen prefab at the cursor, one under the selected finger's entry in TotalNails and
 * one under its entry in Nails, and tags both with that finger's number. The selected finger lives
 * in GlobalData.NumberFinger, which SelectFinger writes and Update and CamFingerManager read every
 * frame. In the ScenarioMode scene SelectFinger also counts each finger's first selection on the
 * ScenarioScript and copies its ModePublicBuild into GlobalData.ModeBuild.
 */
using UnityEngine;

public class NewPaintScript : MonoBehaviour {
	
	/// <summary>
	/// Parents for the first, smaller clone of each stroke; fingers 1 to 5 use indices 0 to 4, so
	/// at least five entries are needed.
	/// </summary>
	public GameObject[] TotalNails;
	/// <summary>
	/// Parents for the second, larger clone, indexed the same way as TotalNails.
	/// </summary>
	public GameObject[] Nails;
	/// <summary>
	/// Indexed directly by finger number 0 to 5, so CamFingerManager needs six entries.
	/// </summary>
	public GameObject[] Fingers;
	public GameObject TotalPen;
	public GameObject Pen;

	private ScenarioScript scenScript;

	/// <summary>
	/// One flag per finger 1 to 5 at index finger minus one. Each is set the first time that finger
	/// is picked in ScenarioMode, so Firstbrushint rises at most once per finger for this
	/// component.
	/// </summary>
	public bool[] FirstBrushBool = new bool[5];
	
	// Use this for initialization
	void Start () {
		// Both fields load the same prefab, and Update clones only TotalPen.
		TotalPen = Resources.Load("Pen/PenNew") as GameObject;
		Pen = Resources.Load ("Pen/PenNew") as GameObject;
	}
	
	// Update is called once per frame
	void Update () {
		// Cursor in world space; only x and y are used, and z is set to 0 when spawning.
		Vector3 pen = Camera.main.ScreenToWorldPoint (Input.mousePosition);

		CamFingerManager (GlobalData.NumberFinger);
		// This runs on every frame the button is held, so a drag leaves a trail of two clones per
		// frame. If NumberFinger is not 1 to 5, the clones are still created but stay unparented
		// and untagged.
		if (Input.GetMouseButton(0) && GlobalData.ModeBuild==1) {

			var clone1 = Instantiate (TotalPen, new Vector3 (pen.x, pen.y, 0), transform.rotation) as GameObject;
			var clone2 = Instantiate (TotalPen, new Vector3 (pen.x, pen.y, 0), transform.rotation) as GameObject;

			switch (GlobalData.NumberFinger) {
			case 1:
				clone1.transform.SetParent (TotalNails [0].transform);
				clone2.transform.SetParent (Nails [0].transform);
				clone2.GetComponent<RectTransform> ().localScale = new Vector2 (4, 4);
				clone1.GetComponent<RectTransform> ().localScale = new Vector2 (2, 2);
				// The small clone's local position is the large clone's world position times 5.5.
				// For example, world (1, 2, 0) becomes local (5.5, 11, 0) under TotalNails.
				clone1.transform.localPosition = clone2.transform.position * 5.5f;
				clone1.tag="Pen1";
				clone2.tag="Pen1";
					break;
			case 2:
				clone1.transform.SetParent (TotalNails [1].transform);
				clone2.transform.SetParent (Nails [1].transform);
				clone2.GetComponent<RectTransform> ().localScale = new Vector2 (4, 4);
				clone1.GetComponent<RectTransform> ().localScale = new Vector2 (2, 2);
				clone1.transform.localPosition = clone2.transform.position * 5.5f;
				clone1.tag="Pen2";
				clone2.tag="Pen2";
					break;
			case 3:
				clone1.transform.SetParent (TotalNails [2].transform);
				clone2.transform.SetParent (Nails [2].transform);
				clone2.GetComponent<RectTransform> ().localScale = new Vector2 (4, 4);
				clone1.GetComponent<RectTransform> ().localScale = new Vector2 (2, 2);
				clone1.transform.localPosition = clone2.transform.position * 5.5f;
				clone1.tag="Pen3";
				clone2.tag="Pen3";
					break;
			case 4:
				clone1.transform.SetParent (TotalNails [3].transform);
				clone2.transform.SetParent (Nails [3].transform);
				clone2.GetComponent<RectTransform> ().localScale = new Vector2 (4, 4);
				clone1.GetComponent<RectTransform> ().localScale = new Vector2 (2, 2);
				clone1.transform.localPosition = clone2.transform.position * 5.5f;
				clone1.tag="Pen4";
				clone2.tag="Pen4";
					break;
			case 5:
				clone1.transform.SetParent (TotalNails [4].transform);
				clone2.transform.SetParent (Nails [4].transform);
				clone2.GetComponent<RectTransform> ().localScale = new Vector2 (4, 4);
				clone1.GetComponent<RectTransform> ().localScale = new Vector2 (2, 2);
				clone1.transform.localPosition = clone2.transform.position * 5.5f;
				clone1.tag="Pen5";
				clone2.tag="Pen5";
					break;
			}
	}
}
	
	/// <summary>
	/// Turns on the Fingers entry whose index equals NumberFinger and turns off the other five; a
	/// value outside 0 to 5 hides all six.
	/// </summary>
	void CamFingerManager (int NumberFinger){
		if (NumberFinger == 0) {
			Fingers [0].SetActive (true);
		}
		else { Fingers [0].SetActive (false); }
		
		if (NumberFinger == 1) {
			Fingers [1].SetActive (true);
		}
		else { Fingers [1].SetActive (false); }
		
		if (NumberFinger == 2) {
			Fingers [2].SetActive (true);
		}
		else { Fingers [2].SetActive (false); }
		
		if (NumberFinger == 3) {
			Fingers [3].SetActive (true);
		}
		else { Fingers [3].SetActive (false); }
		
		if (NumberFinger == 4) {
			Fingers [4].SetActive (true);
		}
		else { Fingers [4].SetActive (false); }
		
		if (NumberFinger == 5) {
			Fingers [5].SetActive (true);
		}
		else { Fingers [5].SetActive (false); }
}

	/// <summary>
	/// Stores the chosen finger in GlobalData.NumberFinger. For 1 to 5 in ScenarioMode it also
	/// raises Firstbrushint on that finger's first pick and copies ModePublicBuild into
	/// GlobalData.ModeBuild when it is 1, 2 or 3, otherwise leaving ModeBuild as it was. Values
	/// outside 0 to 5 change nothing.
	/// </summary>
	public void SelectFinger(int numberFinger)
	{
		switch(numberFinger)
		{
		case 0: 
			// Finger 0 changes neither the scenario counter nor ModeBuild.
			GlobalData.NumberFinger=0; break;
		case 1: 
			GlobalData.NumberFinger=1;

			if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "ScenarioMode") {

			if (FirstBrushBool[0]==false){
					// The scene must hold an active ScenarioScript here, since its field is read
					// straight from the lookup.
					FindObjectOfType<ScenarioScript>().Firstbrushint++;
					FirstBrushBool[0]=true;
				}
		

			if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "ScenarioMode") {
				switch (FindObjectOfType<ScenarioScript> ().ModePublicBuild) {
				case 1:
						GlobalData.ModeBuild=1;
						break;
				case 2:
						GlobalData.ModeBuild=2;
						break;
				case 3:
							GlobalData.ModeBuild=3;
							break;
				}
			}
			}
			break; 
		case 2: 
			GlobalData.NumberFinger=2;

			if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "ScenarioMode") {

				if (FirstBrushBool[1]==false){
					FindObjectOfType<ScenarioScript>().Firstbrushint++;
					FirstBrushBool[1]=true;
				}

			switch (FindObjectOfType<ScenarioScript> ().ModePublicBuild) {
				case 1:
						GlobalData.ModeBuild=1;
						break;
				case 2:
						GlobalData.ModeBuild=2;
						break;
				case 3:
						GlobalData.ModeBuild=3;
						break;
				}
			}
			break; 
		case 3: 
			GlobalData.NumberFinger=3;

			if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "ScenarioMode") {

				if (FirstBrushBool[2]==false){
					FindObjectOfType<ScenarioScript>().Firstbrushint++;
					FirstBrushBool[2]=true;
				}

			switch (FindObjectOfType<ScenarioScript> ().ModePublicBuild) {
				case 1:
						GlobalData.ModeBuild=1;
						break;
				case 2:
						GlobalData.ModeBuild=2;
						break;
				case 3:
						GlobalData.ModeBuild=3;
						break;
				}
			}
			break; 
		case 4: 
			GlobalData.NumberFinger=4;

			if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "ScenarioMode") {

				if (FirstBrushBool[3]==false){
					FindObjectOfType<ScenarioScript>().Firstbrushint++;
					FirstBrushBool[3]=true;
				}

			switch (FindObjectOfType<ScenarioScript> ().ModePublicBuild) {
				case 1:
						GlobalData.ModeBuild=1;
						break;
				case 2:
						GlobalData.ModeBuild=2;
						break;
				case 3:
						GlobalData.ModeBuild=3;
						break;
				}
			}
			break; 
		case 5: 
			GlobalData.NumberFinger=5;

			if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "ScenarioMode") {

				if (FirstBrushBool[4]==false){
					FindObjectOfType<ScenarioScript>().Firstbrushint++;
					FirstBrushBool[4]=true;
				}

			switch (FindObjectOfType<ScenarioScript> ().ModePublicBuild) {
				case 1:
						GlobalData.ModeBuild=1;
						break;
				case 2:
						GlobalData.ModeBuild=2;
						break;
				case 3:
						GlobalData.ModeBuild=3;
						break;
				}
			}
			break; 
		}
}
}
