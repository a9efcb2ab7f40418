/*
 * Runs a single level scene. On start it reads the level id stored under the PlayerPrefs key
 * "CurrentLevel", picks the target score and level labels, and hides the loading screen. Every
 * frame, Update copies the miss count from the net's CollisionWithNetGoal component and the score
 * from the score label. It hides one chance icon per miss, and it freezes time behind a game-over
 * or level-complete panel. Completion writes PlayerPrefs keys naming the next level or season. The
 * button handlers reload or leave the scene, advance "CurrentLevel", pause through Time.timeScale
 * and toggle master volume.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;





/// <summary>
/// Ids follow the pattern "S{season}L{level}", with seasons 1 to 6 and levels 1 to 8. CheckLevel,
/// btnNext and LevelComplete each repeat that 48-id table as separate string comparisons. A new
/// level or season must be added to all three to be labelled, reachable and unlockable.
/// </summary>
public class GameManager : MonoBehaviour {

	/// <summary>
	/// Not an inspector field: Start looks it up by the name "txtLevel", and CheckLevel writes the
	/// level label through it.
	/// </summary>
	GameObject LevelText;

	/// <summary>
	/// The object must carry a CollisionWithNetGoal component, because Update calls GetComponent on
	/// it every frame and reads its counter.
	/// </summary>
	public GameObject GoalNet;
	/// <summary>
	/// A per-frame copy of the net component's counter; nothing in this class increments it.
	/// </summary>
	int GoalsMissed;

	/// <summary>
	/// A per-frame copy of the number shown in ScoreText, so the label text is the only source of
	/// the score here.
	/// </summary>
	int Score;
	/// <summary>
	/// Set only by CheckLevel. When "CurrentLevel" matches none of the listed ids, it keeps the int
	/// default of 0.
	/// </summary>
	int TargetScore;

	/// <summary>
	/// Its Text must always hold a plain integer string, because Update parses it with int.Parse
	/// every frame.
	/// </summary>
	public GameObject ScoreText;
	/// <summary>
	/// The three panels are only ever switched on by this class, except PausePanel, which btnPause
	/// also switches off; a scene reload restores their scene defaults.
	/// </summary>
	public GameObject GameOverPanel;
	public GameObject LevelCompletePanel;
	public GameObject PausePanel;

	/// <summary>
	/// Two icons that btnSound keeps in opposite states; only the one matching the current volume
	/// is active after a toggle.
	/// </summary>
	public GameObject SoundOn;
	public GameObject SoundOff;

	/// <summary>
	/// Shown by btnNext just before a scene load and hidden again by Start in the next scene.
	/// </summary>
	public GameObject LoadingScreen;



	// Chance GameObject
	public GameObject[] Chance = new GameObject[5];

	/// <summary>
	/// Ordering matters: LevelText must be found before CheckLevel writes through it.
	/// </summary>
	void Start () {
		// Time.timeScale is global and survives scene loads. The game-over, level-complete and
		// pause paths all leave it at 0, so each new scene must start it again at 1.
		Time.timeScale = 1;
		// GameObject.Find returns only active objects, so "txtLevel" must be active in the scene
		// when Start runs.
		LevelText = GameObject.Find ("txtLevel");
		CheckLevel ();
		// Hides the screen that btnNext may have turned on in the previous scene.
		LoadingScreen.SetActive (false);
	}


	/// <summary>
	/// Each block compares the stored id and, on a match, sets the "Level n" label, TargetScore and
	/// the "Target: n" label. The blocks are independent ifs, but ids are distinct, so at most one
	/// matches. A missing key reads as an empty string and matches none. The level label shows only
	/// the level number, so S1L3 and S4L3 both read "Level 3".
	/// </summary>
	void CheckLevel()
	{

		// Season 1 targets rise by 5 per level from 10. For example, S1L4 gives 10 + 3×5 = 25,
		// matching the block below.
		if (PlayerPrefs.GetString ("CurrentLevel") == "S1L1") {
			LevelText.GetComponent<Text> ().text ="Level 1" ;
			TargetScore = 10;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 10";
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S1L2") {
			LevelText.GetComponent<Text> ().text ="Level 2" ;
			TargetScore = 15;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 15";
		}

		if (PlayerPrefs.GetString ("CurrentLevel") == "S1L3") {
			LevelText.GetComponent<Text> ().text ="Level 3" ;
			TargetScore = 20;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 20";
		}

		if (PlayerPrefs.GetString ("CurrentLevel") == "S1L4") {
			LevelText.GetComponent<Text> ().text ="Level 4" ;
			TargetScore = 25;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 25";
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S1L5") {
			LevelText.GetComponent<Text> ().text ="Level 5" ;
			TargetScore = 30;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 30";
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S1L6") {
			LevelText.GetComponent<Text> ().text ="Level 6" ;
			TargetScore = 35;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 35";
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S1L7") {
			LevelText.GetComponent<Text> ().text ="Level 7" ;
			TargetScore = 40;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 40";
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S1L8") {
			LevelText.GetComponent<Text> ().text ="Level 8" ;
			TargetScore = 45;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 45";
		}

		// Season 2 starts at 15 and also adds 5 per level, ending at 50 for S2L8.
		if (PlayerPrefs.GetString ("CurrentLevel") == "S2L1") {
			LevelText.GetComponent<Text> ().text ="Level 1" ;
			TargetScore = 15;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 15";
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S2L2") {
			LevelText.GetComponent<Text> ().text ="Level 2" ;
			TargetScore = 20;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 20";
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S2L3") {
			LevelText.GetComponent<Text> ().text ="Level 3" ;
			TargetScore = 25;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 25";
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S2L4") {
			LevelText.GetComponent<Text> ().text ="Level 4" ;
			TargetScore = 30;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 30";
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S2L5") {
			LevelText.GetComponent<Text> ().text ="Level 5" ;
			TargetScore = 35;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 35";
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S2L6") {
			LevelText.GetComponent<Text> ().text ="Level 6" ;
			TargetScore = 40;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 40";
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S2L7") {
			LevelText.GetComponent<Text> ().text ="Level 7" ;
			TargetScore = 45;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 45";
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S2L8") {
			LevelText.GetComponent<Text> ().text ="Level 8" ;
			TargetScore = 50;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 50";
		}

		// Seasons 3, 4 and 5 share one curve: 25 plus 5 per level, so L1 is 25 and L8 is 60.
		if (PlayerPrefs.GetString ("CurrentLevel") == "S3L1") {
			LevelText.GetComponent<Text> ().text ="Level 1" ;
			TargetScore = 25;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 25";
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S3L2") {
			LevelText.GetComponent<Text> ().text ="Level 2" ;
			TargetScore = 30;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 30";
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S3L3") {
			LevelText.GetComponent<Text> ().text ="Level 3" ;
			TargetScore = 35;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 35";
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S3L4") {
			LevelText.GetComponent<Text> ().text ="Level 4" ;
			TargetScore = 40;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 40";
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S3L5") {
			LevelText.GetComponent<Text> ().text ="Level 5" ;
			TargetScore = 45;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 45";
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S3L6") {
			LevelText.GetComponent<Text> ().text ="Level 6" ;
			TargetScore = 50;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 50";
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S3L7") {
			LevelText.GetComponent<Text> ().text ="Level 7" ;
			TargetScore = 55;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 55";
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S3L8") {
			LevelText.GetComponent<Text> ().text ="Level 8" ;
			TargetScore = 60;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 60";
		}


		// Identical targets to season 3; only the id prefix differs.
		if (PlayerPrefs.GetString ("CurrentLevel") == "S4L1") {
			LevelText.GetComponent<Text> ().text ="Level 1" ;
			TargetScore = 25;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 25";
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S4L2") {
			LevelText.GetComponent<Text> ().text ="Level 2" ;
			TargetScore = 30;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 30";
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S4L3") {
			LevelText.GetComponent<Text> ().text ="Level 3" ;
			TargetScore = 35;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 35";
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S4L4") {
			LevelText.GetComponent<Text> ().text ="Level 4" ;
			TargetScore = 40;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 40";
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S4L5") {
			LevelText.GetComponent<Text> ().text ="Level 5" ;
			TargetScore = 45;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 45";
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S4L6") {
			LevelText.GetComponent<Text> ().text ="Level 6" ;
			TargetScore = 50;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 50";
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S4L7") {
			LevelText.GetComponent<Text> ().text ="Level 7" ;
			TargetScore = 55;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 55";
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S4L8") {
			LevelText.GetComponent<Text> ().text ="Level 8" ;
			TargetScore = 60;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 60";
		}


		// Identical targets to seasons 3 and 4.
		if (PlayerPrefs.GetString ("CurrentLevel") == "S5L1") {
			LevelText.GetComponent<Text> ().text ="Level 1" ;
			TargetScore = 25;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 25";
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S5L2") {
			LevelText.GetComponent<Text> ().text ="Level 2" ;
			TargetScore = 30;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 30";
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S5L3") {
			LevelText.GetComponent<Text> ().text ="Level 3" ;
			TargetScore = 35;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 35";
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S5L4") {
			LevelText.GetComponent<Text> ().text ="Level 4" ;
			TargetScore = 40;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 40";
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S5L5") {
			LevelText.GetComponent<Text> ().text ="Level 5" ;
			TargetScore = 45;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 45";
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S5L6") {
			LevelText.GetComponent<Text> ().text ="Level 6" ;
			TargetScore = 50;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 50";
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S5L7") {
			LevelText.GetComponent<Text> ().text ="Level 7" ;
			TargetScore = 55;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 55";
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S5L8") {
			LevelText.GetComponent<Text> ().text ="Level 8" ;
			TargetScore = 60;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 60";
		}

		// Season 6 steps by 10 instead of 5: 30 for L1, then 40, 50 and so on up to 100 for L8.
		if (PlayerPrefs.GetString ("CurrentLevel") == "S6L1") {
			LevelText.GetComponent<Text> ().text ="Level 1" ;
			TargetScore = 30;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 30";
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S6L2") {
			LevelText.GetComponent<Text> ().text ="Level 2" ;
			TargetScore = 40;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 40";
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S6L3") {
			LevelText.GetComponent<Text> ().text ="Level 3" ;
			TargetScore = 50;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 50";
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S6L4") {
			LevelText.GetComponent<Text> ().text ="Level 4" ;
			TargetScore = 60;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 60";
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S6L5") {
			LevelText.GetComponent<Text> ().text ="Level 5" ;
			TargetScore = 70;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 70";
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S6L6") {
			LevelText.GetComponent<Text> ().text ="Level 6" ;
			TargetScore = 80;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 80";
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S6L7") {
			LevelText.GetComponent<Text> ().text ="Level 7" ;
			TargetScore = 90;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 90";
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S6L8") {
			LevelText.GetComponent<Text> ().text ="Level 8" ;
			TargetScore = 100;
			GameObject.Find ("txtTarget").GetComponent<Text> ().text = "Target: 100";
		}

	}
	
	/// <summary>
	/// Update keeps running while Time.timeScale is 0, so every check below is re-evaluated on
	/// every frame even after a panel is shown.
	/// </summary>
	void Update () {


		// Reads the public field of another component each frame instead of being notified, so
		// misses take effect one frame after the counter changes.
		GoalsMissed = GoalNet.GetComponent<CollisionWithNetGoal> ().missCatchCounter;
		// int.Parse throws a FormatException if the label ever holds empty or non-numeric text,
		// which would abort the rest of this Update.
		Score = int.Parse (ScoreText.GetComponent<Text>().text);

		// To check Chance and hide it
		if (GoalsMissed == 1) {
			// Each miss count hides one icon, from the end of the array backwards. After 3 misses,
			// Chance[4], [3] and [2] have each been hidden on an earlier frame and stay hidden,
			// because nothing reactivates them, leaving [0] and [1] visible. The array must
			// therefore have at least five entries.
			Chance [4].SetActive (false);
	
		}
		if (GoalsMissed == 2) {
			Chance [3].SetActive (false);

		}
		if (GoalsMissed == 3) {
			Chance [2].SetActive (false);
		
		}
		if (GoalsMissed == 4) {
			Chance [1].SetActive (false);

		}
		if (GoalsMissed == 5) {
			Chance [0].SetActive (false);

		}
		// The sixth miss is the one after the last icon is gone; time stops and the game-over
		// panel appears. The check is for exactly 6.
		if (GoalsMissed == 6) {
			Time.timeScale = 0;
			GameOverPanel.SetActive (true);
	
		}

		// Exact equality: completion fires only while the parsed score equals TargetScore. Because
		// this runs every frame, LevelComplete is called on every frame for as long as the score
		// stays equal.
		if (Score == TargetScore) {
			Time.timeScale = 0;
			LevelCompletePanel.SetActive (true);
			// Runs after timeScale is zeroed; the save calls in LevelComplete do not depend on
			// time.
			LevelComplete ();
		}

	}

	/// <summary>
	/// Reloads whichever of the six season scenes is active, so the level id in PlayerPrefs is
	/// unchanged and Start replays the same level. From any other scene no reload is requested, but
	/// the ad call below still runs.
	/// </summary>
	public void btnRestart(){
		if (Application.loadedLevelName == "Season1") {
			Application.LoadLevel ("Season1");	
		}
		if (Application.loadedLevelName == "Season2") {
			Application.LoadLevel ("Season2");		
		}
		if (Application.loadedLevelName == "Season3") {
			Application.LoadLevel ("Season3");		
		}
		if (Application.loadedLevelName == "Season4") {
			Application.LoadLevel ("Season4");		
		}
		if (Application.loadedLevelName == "Season5") {
			Application.LoadLevel ("Season5");		
		}
		if (Application.loadedLevelName == "Season6") {
			Application.LoadLevel ("Season6");		
		}

		// Called after the reload request in the same handler, so the interstitial is requested on
		// every restart press.
		AdmobVNTIS_Interstitial._showInterstitialImmediately ();
	}

	/// <summary>
	/// Does not touch "CurrentLevel"; the stored id stays on the level just played.
	/// </summary>
	public void btnMenu(){
		Application.LoadLevel ("Home");
	}	

	/// <summary>
	/// Advances the stored id by one level within its season and reloads that season's scene, where
	/// Start and CheckLevel pick up the new id. Level 8 wraps the id back to L1 and leaves to a
	/// menu scene. Each season is its own if/else-if chain, and every later chain rereads the key.
	/// That is harmless because the value written keeps its season prefix, so no later season's
	/// chain can match it.
	/// </summary>
	public void btnNext(){
		
		//-----------------------SEASON 1---------------------//
		if (PlayerPrefs.GetString ("CurrentLevel") == "S1L1") {
			// The new id is stored before the load, because the loaded scene reads it in Start.
			PlayerPrefs.SetString ("CurrentLevel", "S1L2");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season1");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S1L2") {
			PlayerPrefs.SetString ("CurrentLevel", "S1L3");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season1");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S1L3") {
			PlayerPrefs.SetString ("CurrentLevel", "S1L4");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season1");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S1L4") {
			PlayerPrefs.SetString ("CurrentLevel", "S1L5");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season1");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S1L5") {
			PlayerPrefs.SetString ("CurrentLevel", "S1L6");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season1");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S1L6") {
			PlayerPrefs.SetString ("CurrentLevel", "S1L7");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season1");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S1L7") {
			PlayerPrefs.SetString ("CurrentLevel", "S1L8");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season1");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S1L8") {
			// Finishing S1L8 resets the id to S1L1 and opens "LevelSelect" instead of Season1. For
			// example, S1L8 becomes S1L1, and the season 2 to 6 chains then see "S1L1" and do
			// nothing.
			PlayerPrefs.SetString ("CurrentLevel", "S1L1");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("LevelSelect");
		}

		//-----------------------SEASON 2---------------------//

		if (PlayerPrefs.GetString ("CurrentLevel") == "S2L1") {
			// Same pattern as season 1, loading "Season2"; the prefix "S2" keeps this chain
			// disjoint from the others.
			PlayerPrefs.SetString ("CurrentLevel", "S2L2");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season2");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S2L2") {
			PlayerPrefs.SetString ("CurrentLevel", "S2L3");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season2");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S2L3") {
			PlayerPrefs.SetString ("CurrentLevel", "S2L4");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season2");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S2L4") {
			PlayerPrefs.SetString ("CurrentLevel", "S2L5");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season2");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S2L5") {
			PlayerPrefs.SetString ("CurrentLevel", "S2L6");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season2");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S2L6") {
			PlayerPrefs.SetString ("CurrentLevel", "S2L7");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season2");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S2L7") {
			PlayerPrefs.SetString ("CurrentLevel", "S2L8");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season2");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S2L8") {
			// As in season 1, the last level wraps to L1 and goes to "LevelSelect".
			PlayerPrefs.SetString ("CurrentLevel", "S2L1");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("LevelSelect");
		}
			

		//-----------------------SEASON 3---------------------//

		if (PlayerPrefs.GetString ("CurrentLevel") == "S3L1") {
			PlayerPrefs.SetString ("CurrentLevel", "S3L2");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season3");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S3L2") {
			PlayerPrefs.SetString ("CurrentLevel", "S3L3");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season3");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S3L3") {
			PlayerPrefs.SetString ("CurrentLevel", "S3L4");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season3");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S3L4") {
			PlayerPrefs.SetString ("CurrentLevel", "S3L5");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season3");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S3L5") {
			PlayerPrefs.SetString ("CurrentLevel", "S3L6");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season3");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S3L6") {
			PlayerPrefs.SetString ("CurrentLevel", "S3L7");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season3");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S3L7") {
			PlayerPrefs.SetString ("CurrentLevel", "S3L8");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season3");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S3L8") {
			PlayerPrefs.SetString ("CurrentLevel", "S3L1");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("LevelSelect");
		}


		//-----------------------SEASON 4---------------------//

		if (PlayerPrefs.GetString ("CurrentLevel") == "S4L1") {
			PlayerPrefs.SetString ("CurrentLevel", "S4L2");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season4");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S4L2") {
			PlayerPrefs.SetString ("CurrentLevel", "S4L3");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season4");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S4L3") {
			PlayerPrefs.SetString ("CurrentLevel", "S4L4");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season4");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S4L4") {
			PlayerPrefs.SetString ("CurrentLevel", "S4L5");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season4");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S4L5") {
			PlayerPrefs.SetString ("CurrentLevel", "S4L6");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season4");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S4L6") {
			PlayerPrefs.SetString ("CurrentLevel", "S4L7");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season4");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S4L7") {
			PlayerPrefs.SetString ("CurrentLevel", "S4L8");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season4");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S4L8") {
			PlayerPrefs.SetString ("CurrentLevel", "S4L1");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("LevelSelect");
		}


		//-----------------------SEASON 5---------------------//

		if (PlayerPrefs.GetString ("CurrentLevel") == "S5L1") {
			PlayerPrefs.SetString ("CurrentLevel", "S5L2");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season5");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S5L2") {
			PlayerPrefs.SetString ("CurrentLevel", "S5L3");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season5");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S5L3") {
			PlayerPrefs.SetString ("CurrentLevel", "S5L4");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season5");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S5L4") {
			PlayerPrefs.SetString ("CurrentLevel", "S5L5");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season5");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S5L5") {
			PlayerPrefs.SetString ("CurrentLevel", "S5L6");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season5");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S5L6") {
			PlayerPrefs.SetString ("CurrentLevel", "S5L7");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season5");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S5L7") {
			PlayerPrefs.SetString ("CurrentLevel", "S5L8");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season5");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S5L8") {
			PlayerPrefs.SetString ("CurrentLevel", "S5L1");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("LevelSelect");
		}


		//-----------------------SEASON 6---------------------//

		if (PlayerPrefs.GetString ("CurrentLevel") == "S6L1") {
			// Season 6 follows the same steps within "Season6".
			PlayerPrefs.SetString ("CurrentLevel", "S6L2");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season6");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S6L2") {
			PlayerPrefs.SetString ("CurrentLevel", "S6L3");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season6");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S6L3") {
			PlayerPrefs.SetString ("CurrentLevel", "S6L4");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season6");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S6L4") {
			PlayerPrefs.SetString ("CurrentLevel", "S6L5");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season6");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S6L5") {
			PlayerPrefs.SetString ("CurrentLevel", "S6L6");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season6");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S6L6") {
			PlayerPrefs.SetString ("CurrentLevel", "S6L7");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season6");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S6L7") {
			PlayerPrefs.SetString ("CurrentLevel", "S6L8");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Season6");
		}
		else if (PlayerPrefs.GetString ("CurrentLevel") == "S6L8") {
			// Unlike seasons 1 to 5, the final level of season 6 leads to the "Home" scene rather
			// than "LevelSelect".
			PlayerPrefs.SetString ("CurrentLevel", "S6L1");
			LoadingScreen.SetActive (true);
			Application.LoadLevel ("Home");
		}
	}
	/// <summary>
	/// The pause state is read from Time.timeScale, not from the panel. Any path that has already
	/// set it to 0, such as game over or level complete, counts as paused, so a press then hides
	/// PausePanel and sets time back to 1.
	/// </summary>
	public void btnPause(){
		// Comparing a float to 0 works here because the only values this class ever writes are
		// exactly 0 and 1.
		if (Time.timeScale == 0) {
			PausePanel.SetActive (false);
			Time.timeScale = 1;
		} else {
			PausePanel.SetActive (true);
			// Advertisement.Show is a Unity Ads call, made on every press that pauses; the pause
			// panel is activated before it.
			Advertisement.Show ();
			Time.timeScale = 0;
		}
	}

	/// <summary>
	/// AudioListener.volume is global across scenes, but SoundOn and SoundOff are set only here. A
	/// scene that starts muted shows whatever icon state its scene defaults give until the first
	/// press.
	/// </summary>
	public void btnSound(){
		// Only an exact 1 counts as on; any other volume, such as 0.5, is treated as off, and the
		// press sets it to 1.
		if (AudioListener.volume == 1) {
			AudioListener.volume = 0;
			SoundOn.SetActive (false);
			SoundOff.SetActive (true);
		} else {
			AudioListener.volume = 1;
			SoundOn.SetActive (true);
			SoundOff.SetActive (false);
		}
	}

	/// <summary>
	/// Records progress: completing level n of a season stores the key "LevelComplete" + next id,
	/// with that id as its value. Completing level 8 stores "Season{n+1}" = "Unlock" instead. It
	/// writes only for the current id, and repeat calls write the same values again. Keys that have
	/// already been set are never removed here.
	/// </summary>
	public void LevelComplete(){

		// For example, finishing S1L1 sets "LevelCompleteS1L2" to "S1L2". Level 1 itself has no
		// such key written by this method.
		if (PlayerPrefs.GetString ("CurrentLevel") == "S1L1") {

			PlayerPrefs.SetString ("LevelCompleteS1L2", "S1L2");

		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S1L2") {

			PlayerPrefs.SetString ("LevelCompleteS1L3", "S1L3");

		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S1L3") {

			  PlayerPrefs.SetString ("LevelCompleteS1L4", "S1L4");

		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S1L4") {

			PlayerPrefs.SetString ("LevelCompleteS1L5", "S1L5");

		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S1L5") {

			PlayerPrefs.SetString ("LevelCompleteS1L6", "S1L6");

		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S1L6") {

			PlayerPrefs.SetString ("LevelCompleteS1L7", "S1L7");

		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S1L7") {

			PlayerPrefs.SetString ("LevelCompleteS1L8", "S1L8");
		}
		// Completing the last level of a season does not write a LevelComplete key; it sets the
		// next season's unlock key instead.
		if (PlayerPrefs.GetString ("CurrentLevel") == "S1L8") {
			// "Unlock" is the value stored for the key of the next season.
			PlayerPrefs.SetString ("Season2", "Unlock");

		}

		//_____________________ SEASON 2_____________________//

		if (PlayerPrefs.GetString ("CurrentLevel") == "S2L1") {

			PlayerPrefs.SetString ("LevelCompleteS2L2", "S2L2");

		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S2L2") {

			PlayerPrefs.SetString ("LevelCompleteS2L3", "S2L3");

		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S2L3") {

			PlayerPrefs.SetString ("LevelCompleteS2L4", "S2L4");

		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S2L4") {

			PlayerPrefs.SetString ("LevelCompleteS2L5", "S2L5");

		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S2L5") {

			PlayerPrefs.SetString ("LevelCompleteS2L6", "S2L6");

		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S2L6") {

			PlayerPrefs.SetString ("LevelCompleteS2L7", "S2L7");

		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S2L7") {

			PlayerPrefs.SetString ("LevelCompleteS2L8", "S2L8");
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S2L8") {
			PlayerPrefs.SetString ("Season3", "Unlock");
		}


		//_____________________ SEASON 3_____________________//

		if (PlayerPrefs.GetString ("CurrentLevel") == "S3L1") {

			PlayerPrefs.SetString ("LevelCompleteS3L2", "S3L2");

		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S3L2") {

			PlayerPrefs.SetString ("LevelCompleteS3L3", "S3L3");

		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S3L3") {

			PlayerPrefs.SetString ("LevelCompleteS3L4", "S3L4");

		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S3L4") {

			PlayerPrefs.SetString ("LevelCompleteS3L5", "S3L5");

		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S3L5") {

			PlayerPrefs.SetString ("LevelCompleteS3L6", "S3L6");

		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S3L6") {

			PlayerPrefs.SetString ("LevelCompleteS3L7", "S3L7");

		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S3L7") {

			PlayerPrefs.SetString ("LevelCompleteS3L8", "S3L8");
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S3L8") {
			PlayerPrefs.SetString ("Season4", "Unlock");
		}

		//_____________________ SEASON 4_____________________//

		if (PlayerPrefs.GetString ("CurrentLevel") == "S4L1") {

			PlayerPrefs.SetString ("LevelCompleteS4L2", "S4L2");

		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S4L2") {

			PlayerPrefs.SetString ("LevelCompleteS4L3", "S4L3");

		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S4L3") {

			PlayerPrefs.SetString ("LevelCompleteS4L4", "S4L4");

		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S4L4") {

			PlayerPrefs.SetString ("LevelCompleteS4L5", "S4L5");

		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S4L5") {

			PlayerPrefs.SetString ("LevelCompleteS4L6", "S4L6");

		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S4L6") {

			PlayerPrefs.SetString ("LevelCompleteS4L7", "S4L7");

		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S4L7") {

			PlayerPrefs.SetString ("LevelCompleteS4L8", "S4L8");
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S4L8") {
			PlayerPrefs.SetString ("Season5", "Unlock");
		}
		//_____________________ SEASON 5_____________________//

		if (PlayerPrefs.GetString ("CurrentLevel") == "S5L1") {

			PlayerPrefs.SetString ("LevelCompleteS5L2", "S5L2");

		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S5L2") {

			PlayerPrefs.SetString ("LevelCompleteS5L3", "S5L3");

		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S5L3") {

			PlayerPrefs.SetString ("LevelCompleteS5L4", "S5L4");

		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S5L4") {

			PlayerPrefs.SetString ("LevelCompleteS5L5", "S5L5");

		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S5L5") {

			PlayerPrefs.SetString ("LevelCompleteS5L6", "S5L6");

		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S5L6") {

			PlayerPrefs.SetString ("LevelCompleteS5L7", "S5L7");

		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S5L7") {

			PlayerPrefs.SetString ("LevelCompleteS5L8", "S5L8");
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S5L8") {
			PlayerPrefs.SetString ("Season6", "Unlock");
			
		}
		//_____________________ SEASON 6_____________________//

		if (PlayerPrefs.GetString ("CurrentLevel") == "S6L1") {

			PlayerPrefs.SetString ("LevelCompleteS6L2", "S6L2");

		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S6L2") {

			PlayerPrefs.SetString ("LevelCompleteS6L3", "S6L3");

		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S6L3") {

			PlayerPrefs.SetString ("LevelCompleteS6L4", "S6L4");

		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S6L4") {

			PlayerPrefs.SetString ("LevelCompleteS6L5", "S6L5");

		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S6L5") {

			PlayerPrefs.SetString ("LevelCompleteS6L6", "S6L6");

		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S6L6") {

			PlayerPrefs.SetString ("LevelCompleteS6L7", "S6L7");

		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S6L7") {

			PlayerPrefs.SetString ("LevelCompleteS6L8", "S6L8");
		}
		if (PlayerPrefs.GetString ("CurrentLevel") == "S6L8") {
			// Finishing S6L8 writes "Season7" = "Unlock" in the same pattern, although btnNext and
			// CheckLevel have no season 7 ids.
			PlayerPrefs.SetString ("Season7", "Unlock");
			
		}
				
	}
	}
