// Plays Unity's part: builds the scene that the scripts expect, reads what the player and the rest of the
// game do from standard input, one frame a line, and prints what the scripts did.
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Example {

	public static NewPaintScript Paint;
	public static Image Portrait;
	public static QuestScript[] Quests;

	/// <summary>
	/// Loading the scene clears every object of an earlier Build, so each test's call starts from
	/// an empty scene; the scenario object always asks for build mode 1.
	/// </summary>
	public static void Build (string scene) {
		SceneManager.LoadScene (scene);
		new GameObject ("Scenario").AddComponent<ScenarioScript> ().ModePublicBuild = 1;

		var pen = new GameObject ("PenNew");
		pen.AddComponent<PenManager> ();
		pen.AddComponent<PenScript> ();
		// Adding the pen to Resources takes it out of the scene, so its scripts never run there;
		// it serves as the prefab that Instantiate copies.
		Resources.Add ("Pen/PenNew", pen);

		Paint = new GameObject ("Paint").AddComponent<NewPaintScript> ();
		// Objects numbers these, so the nails are Nail0 to Nail4 and the fingers Finger0 to
		// Finger5, all hidden.
		Paint.TotalNails = Objects ("TotalNail", 5);
		Paint.Nails = Objects ("Nail", 5);
		Paint.Fingers = Objects ("Finger", 6);

		var princess = new GameObject ("Princess");
		Portrait = princess.AddComponent<Image> ();
		princess.AddComponent<PrincessImageScript> ();

		Quests = new[] { "Quest1", "Quest2", "Quest3", "Quest4", "Random" }.Select (name => {
			var quest = new GameObject (name);
			// Each quest gets a hidden child named Light and a hidden play button such as
			// Quest1Play; the child is attached before AddComponent, which runs Awake at once.
			Objects ("Light", 1) [0].transform.SetParent (quest.transform);
			var script = quest.AddComponent<QuestScript> ();
			script.ButtonPlay = Objects (name + "Play", 1) [0];
			return script;
		}).ToArray ();

		var services = new GameObject ("Services");
		services.AddComponent<PSS> ();
		services.AddComponent<Push_OneSignal> ();
	}

	// Hidden objects, numbered from 0 where there are several.
	static GameObject[] Objects (string name, int count) {
		return Enumerable.Range (0, count).Select (i => {
			var go = new GameObject (count > 1 ? name + i : name);
			go.SetActive (false);
			return go;
		}).ToArray ();
	}

	public static void Main (string[] args) {
		Build (args.Length > 0 ? args [0] : "ScenarioMode");
		string line;
		while ((line = System.Console.ReadLine ()) != null) {
			// Runs of spaces give no empty words; arg is set only for a line of exactly two words,
			// so "finger" alone or "finger 1 2" fails its guard.
			var words = line.Split (' ', System.StringSplitOptions.RemoveEmptyEntries);
			var arg = words.Length == 2 ? words [1] : "";
			int n = 0;
			float x = 0, y = 0;
			// A command whose guard fails falls to default, whose continue skips the frame; each
			// understood line runs exactly one frame.
			switch (words.FirstOrDefault ()) {
			case "finger" when int.TryParse (arg, out n):
				Paint.SelectFinger (n); break;
			case "down" when words.Length == 3 && float.TryParse (words [1], out x) && float.TryParse (words [2], out y):
				Input.mousePosition = new Vector3 (x, y, 0);
				Input.buttons [0] = true; break;
			case "up":
				Input.buttons [0] = false; break;
			case "mode" when int.TryParse (arg, out n):
				Object.FindObjectOfType<ScenarioScript> ().ModePublicBuild = n; break;
			case "gold" when int.TryParse (arg, out n):
				GlobalData.Score = n; break;
			// Reflection finds the GlobalData field by name, so "complete French" sets
			// FrenchComplite to 1; a name with no such field gives null and is not understood.
			case "complete" when typeof (GlobalData).GetField (arg + "Complite") is var flag && flag != null:
				flag.SetValue (null, 1); break;
			case "achievement" when arg != "":
				Object.FindObjectOfType<PSS> ().Achievement (arg); break;
			case "erase" when int.TryParse (arg, out n):
				foreach (var stamp in GameObject.FindGameObjectsWithTag ("Pen" + n)) {
					stamp.GetComponent<PenManager> ().DestrObj ();
				}
				break;
			default:
				System.Console.WriteLine ("not understood: " + line); continue;
			}
			SceneManager.RunFrame ();
		}

		var scenario = Object.FindObjectOfType<ScenarioScript> ();
		Debug.Log ("finger " + GlobalData.NumberFinger + ", build mode " + GlobalData.ModeBuild + ", Firstbrushint " + scenario.Firstbrushint);
		Debug.Log ("finger view: " + string.Join (" ", Paint.Fingers.Where (f => f.activeSelf).Select (f => f.name)));
		for (int i = 0; i < 5; i++) {
			var nail = Paint.Nails [i].transform.children;
			var total = Paint.TotalNails [i].transform.children;
			if (nail.Count + total.Count > 0) {
				// Distinct lists each tag and scale pair once, however many stamps share it.
				var stamps = nail.Concat (total).Select (s => s.gameObject.tag + " " + s.localScale).Distinct ();
				Debug.Log ("nail " + (i + 1) + ": " + nail.Count + " in Nails, " + total.Count + " in TotalNails, " + string.Join (", ", stamps));
			}
		}
		// With no sprite set, nothing is printed after the colon.
		Debug.Log ("portrait: " + Portrait.sprite?.name);
		Debug.Log ("quests shown: " + string.Join (" ", Quests.Where (q => q.ButtonPlay.activeSelf).Select (q => q.gameObject.name)));
		foreach (var achievement in PlayGamesPlatform.Instance.Achievements) {
			Debug.Log ("achievement " + achievement.Key + ": " + achievement.Value);
		}
		Debug.Log ("push registered: " + OneSignal.AppId);
	}
}
