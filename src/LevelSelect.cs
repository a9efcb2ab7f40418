/*
 * Drives a season and level selection menu from saved PlayerPrefs strings. Start hides the loading
 * overlay and runs CheckLock, which clears the season and per-level lock overlays whose saved keys
 * match. UI buttons then do one of four things: open one of six season panels, close them all,
 * scroll the season strip in 1200-unit steps, or pick a level. Each level handler stores a code
 * such as S3L5 under CurrentLevel, shows the loading overlay and loads that season's scene. Lock
 * state is read only in Start, so progress saved while this menu is open appears only after the
 * menu loads again.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using DG.Tweening;

public class LevelSelect : MonoBehaviour {
	/// <summary>
	/// Season panels, one per season. A btnSeason handler activates only its own panel and leaves
	/// any other panel open, while btnBack deactivates all six.
	/// </summary>
	public GameObject Season1Panel;
	public GameObject Season2Panel;
	public GameObject Season3Panel;
	public GameObject Season4Panel;
	public GameObject Season5Panel;
	public GameObject Season6Panel;
	/// <summary>
	/// Lock overlays over whole seasons. Only CheckLock changes them, and only by deactivating one
	/// when the key named Season1 to Season6 holds exactly Unlock, so each must start active to
	/// show as locked.
	/// </summary>
	public GameObject Season1Lock;
	public GameObject Season2Lock;
	public GameObject Season3Lock;
	public GameObject Season4Lock;
	public GameObject Season5Lock;
	public GameObject Season6Lock;
	/// <summary>
	/// Covers the menu while a season scene loads. Start turns it off so it is hidden on entry, and
	/// every level handler turns it on before loading.
	/// </summary>
	public GameObject LoadingScreen;
	/// <summary>
	/// Horizontal strip moved by ScrollLeft1 and ScrollRight1. Only its local x carries state,
	/// because both handlers write y and z as 0.
	/// </summary>
	public GameObject SeasonsScroller;
	/// <summary>
	/// Per-level lock overlays, where element l-1 covers level l of its season. Serialized
	/// inspector values replace these eight-slot initializers, and CheckLock indexes 0 to 7
	/// directly, so each array must keep at least eight assigned elements.
	/// </summary>
	public GameObject[] Season1BtnLock = new GameObject[8];
	public GameObject[] Season2BtnLock = new GameObject[8];
	public GameObject[] Season3BtnLock = new GameObject[8];
	public GameObject[] Season4BtnLock = new GameObject[8];
	public GameObject[] Season5BtnLock = new GameObject[8];
	public GameObject[] Season6BtnLock = new GameObject[8];

	/// <summary>
	/// Hides the loading overlay first, then applies the saved unlock state; this is the only call
	/// to CheckLock.
	/// </summary>
	void Start () {
		LoadingScreen.SetActive (false);
		CheckLock ();
	}


	/// <summary>
	/// Return handler for the season panels. It closes all six whichever is open, so it also clears
	/// the case where several were opened one after another.
	/// </summary>
	public void btnBack()
	{
		Season1Panel.SetActive (false);
		Season2Panel.SetActive (false);
		Season3Panel.SetActive (false);
		Season4Panel.SetActive (false);
		Season5Panel.SetActive (false);
		Season6Panel.SetActive (false);
		}

	public void btnHome()
	{
		// Leaves the menu for the scene named Home without writing any PlayerPrefs value.
		Application.LoadLevel ("Home");
	}

	/// <summary>
	/// Opens the first season's level panel. No lock state is checked here, so the handler runs
	/// whenever its button receives a click.
	/// </summary>
	public void btnSeason1()
	{
		Season1Panel.SetActive (true);
	}

	public void btnSeason2()
	{
		Season2Panel.SetActive (true);
	}

	public void btnSeason3()
	{
		Season3Panel.SetActive (true);
	}

	public void btnSeason4()
	{
		Season4Panel.SetActive (true);
	}

	public void btnSeason5()
	{
		Season5Panel.SetActive (true);
	}

	/// <summary>
	/// Same pattern for the sixth season; the handlers for seasons 2 to 6 match btnSeason1 apart
	/// from the panel.
	/// </summary>
	public void btnSeason6()
	{
		Season6Panel.SetActive (true);
	}

	/// <summary>
	/// Each of the 48 level handlers keeps this order: record the level code, show the loading
	/// overlay, then load the season scene. The code is S, season, L, level, so Season1Level1
	/// writes S1L1. The scene name carries only the season, so this code passes the level number
	/// only through the CurrentLevel key.
	/// </summary>
	public void Season1Level1()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S1L1");
		LoadingScreen.SetActive (true);
		// Application.LoadLevel finds the scene by name, so a scene named Season1 must be included
		// in the build.
		Application.LoadLevel ("Season1");
	}

	public void Season1Level2()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S1L2");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season1");
	}

	public void Season1Level3()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S1L3");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season1");
	}

	public void Season1Level4()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S1L4");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season1");
	}

	public void Season1Level5()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S1L5");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season1");
	}

	public void Season1Level6()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S1L6");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season1");
	}

	public void Season1Level7()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S1L7");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season1");
	}

	public void Season1Level8()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S1L8");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season1");
	}

	/// <summary>
	/// Season 2 handlers write S2L1 to S2L8 and all load the Season2 scene, and seasons 3 to 6
	/// repeat the pattern. These codes have the same form as the values CheckLock compares under
	/// the LevelComplete keys.
	/// </summary>
	public void Season2Level1()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S2L1");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season2");
	}

	public void Season2Level2()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S2L2");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season2");
	}

	public void Season2Level3()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S2L3");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season2");
	}

	public void Season2Level4()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S2L4");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season2");
	}

	public void Season2Level5()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S2L5");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season2");
	}

	public void Season2Level6()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S2L6");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season2");
	}

	public void Season2Level7()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S2L7");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season2");
	}

	public void Season2Level8()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S2L8");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season2");
	}

	public void Season3Level1()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S3L1");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season3");
	}

	public void Season3Level2()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S3L2");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season3");
	}

	public void Season3Level3()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S3L3");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season3");
	}

	public void Season3Level4()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S3L4");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season3");
	}

	public void Season3Level5()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S3L5");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season3");
	}

	public void Season3Level6()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S3L6");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season3");
	}

	public void Season3Level7()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S3L7");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season3");
	}

	public void Season3Level8()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S3L8");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season3");
	}

	public void Season4Level1()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S4L1");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season4");
	}

	public void Season4Level2()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S4L2");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season4");
	}

	public void Season4Level3()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S4L3");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season4");
	}

	public void Season4Level4()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S4L4");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season4");
	}

	public void Season4Level5()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S4L5");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season4");
	}

	public void Season4Level6()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S4L6");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season4");
	}

	public void Season4Level7()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S4L7");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season4");
	}

	public void Season4Level8()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S4L8");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season4");
	}

	public void Season5Level1()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S5L1");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season5");
	}

	public void Season5Level2()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S5L2");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season5");
	}

	public void Season5Level3()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S5L3");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season5");
	}

	public void Season5Level4()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S5L4");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season5");
	}

	public void Season5Level5()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S5L5");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season5");
	}

	public void Season5Level6()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S5L6");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season5");
	}

	public void Season5Level7()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S5L7");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season5");
	}

	public void Season5Level8()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S5L8");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season5");
	}

	/// <summary>
	/// Last season: the codes S6L1 to S6L8 all load the Season6 scene.
	/// </summary>
	public void Season6Level1()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S6L1");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season6");
	}

	public void Season6Level2()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S6L2");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season6");
	}

	public void Season6Level3()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S6L3");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season6");
	}

	public void Season6Level4()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S6L4");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season6");
	}

	public void Season6Level5()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S6L5");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season6");
	}

	public void Season6Level6()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S6L6");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season6");
	}

	public void Season6Level7()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S6L7");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season6");
	}

	public void Season6Level8()
	{
		PlayerPrefs.SetString ("CurrentLevel", "S6L8");
		LoadingScreen.SetActive (true);
		Application.LoadLevel ("Season6");
	}

	// Update is called once per frame
	void Update () {

	}


	/// <summary>
	/// Moves the strip one step left by subtracting 1200 from local x while x is above -7200.
	/// Starting at 0, the stops are -1200, -2400 and on to -7200, which takes six presses, after
	/// which the guard blocks further moves. The guard tests before stepping, so these bounds hold
	/// only if x starts on a multiple of 1200.
	/// </summary>
	public void ScrollLeft1()
	{
		if(SeasonsScroller.transform.localPosition.x > -7200.0f)
		{
			SeasonsScroller.transform.localPosition = new Vector3(SeasonsScroller.transform.localPosition.x - 1200.0f, 0.0f, 0.0f);
		}

	}

	/// <summary>
	/// Inverse of ScrollLeft1: adds 1200 while x is below 0, so from -7200 six presses return to 0
	/// and a seventh does nothing.
	/// </summary>
	public void ScrollRight1()
	{
		if(SeasonsScroller.transform.localPosition.x < 0.0f)
		{
			SeasonsScroller.transform.localPosition = new Vector3(SeasonsScroller.transform.localPosition.x + 1200.0f, 0.0f, 0.0f);
		}

	}



	/// <summary>
	/// Hides the overlay of anything saved as unlocked. It only deactivates objects and never
	/// reactivates one, so a lock cleared here stays cleared for the life of the scene. A missing
	/// PlayerPrefs key returns an empty string, which matches none of these values, so unsaved
	/// levels and seasons keep their locks.
	/// </summary>
	private void CheckLock(){
			
		//Level 1
		if (PlayerPrefs.GetString("LevelCompleteS1L1") == "S1L1") {
			// The saved value must equal the level's own code exactly, case included.
			// LevelCompleteS1L1 holding S1L1 hides Season1BtnLock[0], and any other value leaves
			// that overlay shown.
			Season1BtnLock[0].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS1L2") == "S1L2") {
			Season1BtnLock[1].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS1L3") == "S1L3") {
			Season1BtnLock[2].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS1L4") == "S1L4") {
			Season1BtnLock[3].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS1L5") == "S1L5") {
			Season1BtnLock[4].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS1L6") == "S1L6") {
			Season1BtnLock[5].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS1L7") == "S1L7") {
			Season1BtnLock[6].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS1L8") == "S1L8") {
			Season1BtnLock[7].SetActive (false);
		}

		//Level 2
		if (PlayerPrefs.GetString("LevelCompleteS2L1") == "S2L1") {
			// Same test for each level of season 2: completing level l clears index l-1, so S2L8
			// clears Season2BtnLock[7].
			Season2BtnLock[0].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS2L2") == "S2L2") {
			Season2BtnLock[1].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS2L3") == "S2L3") {
			Season2BtnLock[2].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS2L4") == "S2L4") {
			Season2BtnLock[3].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS2L5") == "S2L5") {
			Season2BtnLock[4].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS2L6") == "S2L6") {
			Season2BtnLock[5].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS2L7") == "S2L7") {
			Season2BtnLock[6].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS2L8") == "S2L8") {
			Season2BtnLock[7].SetActive (false);
		}

		//Level 3
		if (PlayerPrefs.GetString("LevelCompleteS3L1") == "S3L1") {
			Season3BtnLock[0].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS3L2") == "S3L2") {
			Season3BtnLock[1].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS3L3") == "S3L3") {
			Season3BtnLock[2].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS3L4") == "S3L4") {
			Season3BtnLock[3].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS3L5") == "S3L5") {
			Season3BtnLock[4].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS3L6") == "S3L6") {
			Season3BtnLock[5].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS3L7") == "S3L7") {
			Season3BtnLock[6].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS3L8") == "S3L8") {
			Season3BtnLock[7].SetActive (false);
		}

		//Level 4
		if (PlayerPrefs.GetString("LevelCompleteS4L1") == "S4L1") {
			Season4BtnLock[0].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS4L2") == "S4L2") {
			Season4BtnLock[1].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS4L3") == "S4L3") {
			Season4BtnLock[2].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS4L4") == "S4L4") {
			Season4BtnLock[3].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS4L5") == "S4L5") {
			Season4BtnLock[4].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS4L6") == "S4L6") {
			Season4BtnLock[5].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS4L7") == "S4L7") {
			Season4BtnLock[6].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS4L8") == "S4L8") {
			Season4BtnLock[7].SetActive (false);
		}

		//Level 5

		if (PlayerPrefs.GetString("LevelCompleteS5L1") == "S5L1") {
			Season5BtnLock[0].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS5L2") == "S5L2") {
			Season5BtnLock[1].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS5L3") == "S5L3") {
			Season5BtnLock[2].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS5L4") == "S5L4") {
			Season5BtnLock[3].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS5L5") == "S5L5") {
			Season5BtnLock[4].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS5L6") == "S5L6") {
			Season5BtnLock[5].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS5L7") == "S5L7") {
			Season5BtnLock[6].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS5L8") == "S5L8") {
			Season5BtnLock[7].SetActive (false);
		}

		//Level 6
		if (PlayerPrefs.GetString("LevelCompleteS6L1") == "S6L1") {
			// Season 6 closes the per-level checks. Each season block reads only its own keys and
			// array, so a completed level in one season never changes another season's overlays.
			Season6BtnLock[0].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS6L2") == "S6L2") {
			Season6BtnLock[1].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS6L3") == "S6L3") {
			Season6BtnLock[2].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS6L4") == "S6L4") {
			Season6BtnLock[3].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS6L5") == "S6L5") {
			Season6BtnLock[4].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS6L6") == "S6L6") {
			Season6BtnLock[5].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS6L7") == "S6L7") {
			Season6BtnLock[6].SetActive (false);
		}
		if (PlayerPrefs.GetString("LevelCompleteS6L8") == "S6L8") {
			Season6BtnLock[7].SetActive (false);
		}

		// Season locks are checked apart from the level locks. A season's overlay clears only on
		// the exact string Unlock, even when all eight of its levels are saved as complete.
		if (PlayerPrefs.GetString ("Season1") == "Unlock") {
			Season1Lock.SetActive (false);
		}

		if (PlayerPrefs.GetString ("Season2") == "Unlock") {
			Season2Lock.SetActive (false);
		}

		if (PlayerPrefs.GetString ("Season3") == "Unlock") {
			Season3Lock.SetActive (false);
		}

		if (PlayerPrefs.GetString ("Season4") == "Unlock") {
			Season4Lock.SetActive (false);
		}

		if (PlayerPrefs.GetString ("Season5") == "Unlock") {
			Season5Lock.SetActive (false);
		}

		if (PlayerPrefs.GetString ("Season6") == "Unlock") {
			// Last season lock; with no Season6 key saved, its overlay stays active.
			Season6Lock.SetActive (false);
		}	
	}
}
