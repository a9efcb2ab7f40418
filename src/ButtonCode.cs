/*
 * Handles a level's UI buttons: pausing with an ad shown and the game clock stopped, resuming,
 * going to the main menu, moving to the next scene and reloading the current one. Pause and resume
 * share the pause panel and Time.timeScale, so resume is what undoes a pause. Scene changes go by
 * build index, read from Application.loadedLevel.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class ButtonCode : MonoBehaviour {
	public GameObject pausePanel;
	public string gameId = "YOUR_GAME_ID";
	public bool enableTestMode = true;

	void Start () {
	
	}

	/// <summary>
	/// Polls every half second until the advertisement system is initialized and has an ad ready,
	/// then ends. WaitForSeconds counts scaled time, so while timeScale is 0 the loop does not
	/// advance.
	/// </summary>
	IEnumerator AdStart(){
		while (!Advertisement.isInitialized || !Advertisement.IsReady()) {
			yield return new WaitForSeconds(0.5f);
		}
	}

	public void pause(){
		pausePanel.SetActive (true);
		// Setting the time scale to 0 halts physics and scaled-time waits. The ball stops in
		// flight and the gloves' delays stay on hold until resume sets the scale back to 1.
		Advertisement.Show ();
		Time.timeScale = 0;
	}

	public void resume(){
		// Normal time comes back before the panel is hidden, so play goes on as soon as the panel
		// disappears.
		Time.timeScale = 1;
		pausePanel.SetActive (false);
	}

	public void mainMenu(){
		// Loads by scene name rather than index, so a scene called mainMenu has to be in the build
		// settings.
		Application.LoadLevel ("mainMenu");
	}

	public void next(){
		// Each branch loads the build index one higher than the current one; for example, from
		// index 3 it loads 4. The chain stops at 24, so from index 25 or above no branch matches
		// and the button does nothing.
		if (Application.loadedLevel == 0) {
			Application.LoadLevel (1);
		} else if (Application.loadedLevel == 1) {
			Application.LoadLevel (2);
		} else if (Application.loadedLevel == 2) {
			Application.LoadLevel (3);
		} else if (Application.loadedLevel == 3) {
			Application.LoadLevel (4);
		} else if (Application.loadedLevel == 4) {
			Application.LoadLevel (5);
		}else if (Application.loadedLevel == 5) {
			Application.LoadLevel (6);
		}else if (Application.loadedLevel == 6) {
			Application.LoadLevel (7);
		}else if (Application.loadedLevel == 7) {
			Application.LoadLevel (8);
		}else if (Application.loadedLevel == 8) {
			Application.LoadLevel (9);
		}else if (Application.loadedLevel == 9) {
			Application.LoadLevel (10);
		}else if (Application.loadedLevel == 10) {
			Application.LoadLevel (11);
		}else if (Application.loadedLevel == 11) {
			Application.LoadLevel (12);
		}else if (Application.loadedLevel == 12) {
			Application.LoadLevel (13);
		}else if (Application.loadedLevel == 13) {
			Application.LoadLevel (14);
		}else if (Application.loadedLevel == 14) {
			Application.LoadLevel (15);
		}else if (Application.loadedLevel == 15) {
			Application.LoadLevel (16);
		}else if (Application.loadedLevel == 16) {
			Application.LoadLevel (17);
		}else if (Application.loadedLevel == 17) {
			Application.LoadLevel (18);
		}else if (Application.loadedLevel == 18) {
			Application.LoadLevel (19);
		}else if (Application.loadedLevel == 19) {
			Application.LoadLevel (20);
		}else if (Application.loadedLevel == 20) {
			Application.LoadLevel (21);
		}else if (Application.loadedLevel == 21) {
			Application.LoadLevel (22);
		}else if (Application.loadedLevel == 22) {
			Application.LoadLevel (23);
		}else if (Application.loadedLevel == 23) {
			Application.LoadLevel (24);
		}else if (Application.loadedLevel == 24) {
			Application.LoadLevel (25);
		}
	}

	public void restart(){
		// Reloads the scene at its own build index, which rebuilds its objects, so scores and
		// timers start from their scene values again. Only indices 0 to 24 are matched; from a
		// higher index nothing is loaded.
		if (Application.loadedLevel == 0) {
			Application.LoadLevel (0);
		} else if (Application.loadedLevel == 1) {
			Application.LoadLevel (1);
		} else if (Application.loadedLevel == 2) {
			Application.LoadLevel (2);
		} else if (Application.loadedLevel == 3) {
			Application.LoadLevel (3);
		} else if (Application.loadedLevel == 4) {
			Application.LoadLevel (4);
		}else if (Application.loadedLevel == 5) {
			Application.LoadLevel (5);
		}else if (Application.loadedLevel == 6) {
			Application.LoadLevel (6);
		}else if (Application.loadedLevel == 7) {
			Application.LoadLevel (7);
		}else if (Application.loadedLevel == 8) {
			Application.LoadLevel (8);
		}else if (Application.loadedLevel == 9) {
			Application.LoadLevel (9);
		}else if (Application.loadedLevel == 10) {
			Application.LoadLevel (10);
		}else if (Application.loadedLevel == 11) {
			Application.LoadLevel (11);
		}else if (Application.loadedLevel == 12) {
			Application.LoadLevel (12);
		}else if (Application.loadedLevel == 13) {
			Application.LoadLevel (13);
		}else if (Application.loadedLevel == 14) {
			Application.LoadLevel (14);
		}else if (Application.loadedLevel == 15) {
			Application.LoadLevel (15);
		}else if (Application.loadedLevel == 16) {
			Application.LoadLevel (16);
		}else if (Application.loadedLevel == 17) {
			Application.LoadLevel (17);
		}else if (Application.loadedLevel == 18) {
			Application.LoadLevel (18);
		}else if (Application.loadedLevel == 19) {
			Application.LoadLevel (19);
		}else if (Application.loadedLevel == 20) {
			Application.LoadLevel (20);
		}else if (Application.loadedLevel == 21) {
			Application.LoadLevel (21);
		}else if (Application.loadedLevel == 22) {
			Application.LoadLevel (22);
		}else if (Application.loadedLevel == 23) {
			Application.LoadLevel (23);
		}else if (Application.loadedLevel == 24) {
			Application.LoadLevel (24);
		}
	}

	void Update () {
	
	}
}
