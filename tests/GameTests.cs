using System.IO;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// One class, so that the tests, which share the scene and GlobalData, run one at a time.
public class GameTests {

	/// <summary>
	/// xUnit makes a new instance for each test, so this reset and rebuild run before every one.
	/// </summary>
	public GameTests () {
		GlobalData.NumberFinger = GlobalData.ModeBuild = GlobalData.Score = GlobalData.FrenchComplite = 0;
		Input.buttons [0] = false;
		Example.Build ("ScenarioMode");
	}

	static void Frames (int count) {
		for (int i = 0; i < count; i++) {
			SceneManager.RunFrame ();
		}
	}

	static GameObject[] Stamps (string tag) { return GameObject.FindGameObjectsWithTag (tag); }

	[Fact]
	public void PaintNail () {
		GlobalData.NumberFinger = 2;
		GlobalData.ModeBuild = 1;
		Input.mousePosition = new Vector3 (120, 80, 0);
		// With the button up, the first frame paints nothing.
		Frames (1);
		Assert.Empty (Stamps ("Pen2"));

		Input.buttons [0] = true;
		Frames (2);
		// Two held frames leave four Pen2 stamps, two under each parent; finger 2 paints at index
		// 1.
		Assert.Equal (4, Stamps ("Pen2").Length);
		var nail = Example.Paint.Nails [1].transform.children;
		var total = Example.Paint.TotalNails [1].transform.children;
		Assert.Equal (2, nail.Count);
		Assert.Equal (2, total.Count);
		// Each TotalNails copy sits at 5.5 times its nail stamp's world position.
		Assert.Equal (nail [0].position * 5.5f, total [0].localPosition);

		GlobalData.ModeBuild = 2;
		Frames (1);
		// Build mode 2 stops painting: the button is still held, yet no stamp is added.
		Assert.Equal (4, Stamps ("Pen2").Length);
	}

	[Fact]
	public void FingerView () {
		for (int finger = 0; finger <= 5; finger++) {
			GlobalData.NumberFinger = finger;
			Frames (1);
			Assert.Equal (new[] { "Finger" + finger }, Example.Paint.Fingers.Where (f => f.activeSelf).Select (f => f.name));
		}
		GlobalData.NumberFinger = 7;
		Frames (1);
		Assert.DoesNotContain (Example.Paint.Fingers, f => f.activeSelf);
	}

	[Fact]
	public void SelectFinger () {
		var scenario = Object.FindObjectOfType<ScenarioScript> ();
		scenario.ModePublicBuild = 3;
		// Selecting finger 1 twice and finger 4 twice counts two first brushes, so a repeat is not
		// counted, and each selection copies the scenario's mode into ModeBuild.
		Example.Paint.SelectFinger (1);
		Example.Paint.SelectFinger (1);
		Assert.Equal (3, GlobalData.ModeBuild);
		scenario.ModePublicBuild = 2;
		Example.Paint.SelectFinger (4);
		Example.Paint.SelectFinger (4);
		Assert.Equal (2, scenario.Firstbrushint);
		Assert.Equal (4, GlobalData.NumberFinger);
		Assert.Equal (2, GlobalData.ModeBuild);

		// In FreeMode, selection sets the finger but neither copies the new scenario's mode 1 nor
		// counts a brush.
		Example.Build ("FreeMode");
		Example.Paint.SelectFinger (2);
		Assert.Equal (2, GlobalData.NumberFinger);
		Assert.Equal (2, GlobalData.ModeBuild);
		Assert.Equal (0, Object.FindObjectOfType<ScenarioScript> ().Firstbrushint);
	}

	[Fact]
	public void PenStamp () {
		GlobalData.ModeBuild = 1;
		foreach (var finger in new[] { 1, 3 }) {
			GlobalData.NumberFinger = finger;
			Input.buttons [0] = true;
			Frames (1);
			Input.buttons [0] = false;
			Frames (1);
		}
		Assert.All (Stamps ("Pen1"), s => Assert.Equal (new Vector3 (0.4f, 0.5f, 0), s.transform.localScale));
		Assert.All (Stamps ("Pen3"), s => Assert.Equal (new Vector3 (0.5f, 0.5f, 0), s.transform.localScale));

		Stamps ("Pen3") [0].GetComponent<PenManager> ().DestrObj ();
		// A tap leaves two Pen3 stamps, so DestrObj removes one and leaves the other.
		Assert.Single (Stamps ("Pen3"));
	}

	[Fact]
	public void PrincessPortrait () {
		for (int mode = 0; mode <= 3; mode++) {
			GlobalData.ModeBuild = mode;
			Frames (1);
			// Mode m shows the sprite PrincessDialog/(m + 1); Resources makes a blank sprite named
			// after that path.
			Assert.Equal ("PrincessDialog/" + (mode + 1), Example.Portrait.sprite.name);
		}
		GlobalData.ModeBuild = 4;
		Frames (1);
		Assert.Equal ("PrincessDialog/4", Example.Portrait.sprite.name);
	}

	[Fact]
	public void QuestChain () {
		Frames (1);
		Assert.True (Example.Quests [0].ButtonPlay.activeSelf);
		Assert.False (Example.Quests [1].ButtonPlay.activeSelf);
		// Quest 2's play button stays hidden while its Light shows.
		Assert.True (Example.Quests [1].transform.FindChild ("Light").gameObject.activeSelf);

		GlobalData.FrenchComplite = 1;
		Frames (1);
		Assert.True (Example.Quests [1].ButtonPlay.activeSelf);
		Assert.False (Example.Quests [2].ButtonPlay.activeSelf);
	}

	[Fact]
	public void PlayGames () {
		var games = PlayGamesPlatform.Instance;
		Assert.Same (games, Social.Active);

		var log = new StringWriter ();
		System.Console.SetOut (log);
		GlobalData.Score = 500;
		Frames (3);
		// Three frames at 500 gold log that achievement once, not once a frame.
		Assert.Single (log.ToString ().Split ('\n'), l => l.Contains ("ACHIEVEMENT_500_GOLD_ID"));
		Assert.False (games.Achievements.ContainsKey ("ACHIEVEMENT_1000_GOLD_ID"));
		GlobalData.Score = 1000;
		Frames (1);
		Assert.Equal (100, games.Achievements ["ACHIEVEMENT_1000_GOLD_ID"]);

		var pss = Object.FindObjectOfType<PSS> ();
		pss.Achievement ("BuyFiveSet");
		pss.Achievement ("BuyFiveSet");
		// BuyFiveSet adds a step on each call, so two calls make 2.
		Assert.Equal (2, games.Achievements ["ACHIEVEMENT_BUY_FIVE_SET_ID"]);
		pss.Achievement ("Nope");
		// An unknown name adds no entry: the two gold achievements and the set one make 3.
		Assert.Equal (3, games.Achievements.Count);
	}

	[Fact]
	public void Push () {
		Frames (1);
		Assert.Equal ("YOUR_ONESIGNAL_APP_ID", OneSignal.AppId);
		Assert.Equal ("HandleNotification", OneSignal.Handler.Method.Name);
	}
}
