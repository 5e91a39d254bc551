/*
 * Connects to Google Play Games and reports achievements. Awake configures and activates the Play
 * Games platform so that Unity's Social calls in Start and Achievement go through it. Start then
 * signs in the local user and only logs the result. Update watches GlobalData.Score and reports
 * each gold milestone once per component instance, and other scripts call Achievement with a name
 * to report the matching entry.
 */
using UnityEngine;

using GooglePlayGames;
using GooglePlayGames.BasicApi;



public class PSS : MonoBehaviour {

	/// <summary>
	/// These start false in every new instance, so a fresh instance reports the milestones again.
	/// </summary>
	private bool Achiev1;
	private bool Achiev2;

	void Awake () {
		PlayGamesClientConfiguration myConfig = new PlayGamesClientConfiguration.Builder ().Build ();
		PlayGamesPlatform.InitializeInstance (myConfig);
		PlayGamesPlatform.DebugLogEnabled = true;
		PlayGamesPlatform.Activate ();
	}

	void Start () {
		Social.localUser.Authenticate ((bool success) => {

			if(success)
			{
				Debug.Log("Well Done");
			}
			else
			{
				Debug.Log("Faild");
			}}
		);
	}
	
	// Update is called once per frame
	void Update () {

		if (GlobalData.Score >= 500 && Achiev1 == false) {
			Achievement("500 Gold");
			Achiev1 = true;
		}

		if (GlobalData.Score >= 1000 && Achiev2 == false) {
			Achievement("1000 Gold");
			Achiev2 = true;
		}
	}

	/// <summary>
	/// Maps a name to one achievement. Most are reported fully unlocked with progress 100, while
	/// BuyFiveSet and BuyAllSet are incremental and advance one step per call. An unknown name does
	/// nothing, and the callbacks at most log success.
	/// </summary>
	public void Achievement (string NameAch){
		switch (NameAch) {
		case "FirstBrush":
			Social.ReportProgress ("ACHIEVEMENT_FIRST_BRUSH_ID", 100, (bool success) => {
			});
			break;
		case "BuyFirstSet":
			Social.ReportProgress ("ACHIEVEMENT_BUY_FIRST_SET_ID", 100, (bool success) => {
			});
			break;
		case "BuyFiveSet":
			PlayGamesPlatform.Instance.IncrementAchievement ("ACHIEVEMENT_BUY_FIVE_SET_ID", 1, (bool success) => {
				
				if (success) {
					Debug.Log("Open Achievement (Buy Five Set)");
				}
				
			});
			
			break;
		case "Comeback":
			Social.ReportProgress ("ACHIEVEMENT_COMEBACK_ID", 100, (bool success) => {
			});
			break;
		case "BuyAllSet":
			PlayGamesPlatform.Instance.IncrementAchievement ("ACHIEVEMENT_BUY_ALL_SET_ID", 1, (bool success) => {
		});
			break;
		case "French":
			Social.ReportProgress ("ACHIEVEMENT_FRENCH_ID", 100, (bool success) => {

				if (success) {
					Debug.Log("Open Achievement (French)");
				}
				
			});
			break;
		case "Party":
			Social.ReportProgress ("ACHIEVEMENT_PARTY_ID", 100, (bool success) => {
			});
			break;
		case "Picnic":
			Social.ReportProgress ("ACHIEVEMENT_PICNIC_ID", 100, (bool success) => {
			});
			break;
		case "Date":
			Social.ReportProgress ("ACHIEVEMENT_DATE_ID", 100, (bool success) => {
			});
			break;
		case "Random":
			Social.ReportProgress ("ACHIEVEMENT_RANDOM_ID", 100, (bool success) => {
			});
			break;
		case "ScenarioMode":
			Social.ReportProgress ("ACHIEVEMENT_SCENARIO_MODE_ID", 100, (bool success) => {
			});
			break;
		case "500 Gold":
			Social.ReportProgress ("ACHIEVEMENT_500_GOLD_ID", 100, (bool success) => {
			});
			break;
		case "1000 Gold":
			Social.ReportProgress ("ACHIEVEMENT_1000_GOLD_ID", 100, (bool success) => {
			});
			break;
	}
	

	
	}
}
