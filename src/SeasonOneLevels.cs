/*
 * Each frame, reads the saved "levelKey" and hides season one lock objects for levels 2 to 8 once
 * the key is past each lock's threshold. Locks are only ever switched off here, so lowering the
 * key does not bring a lock back while the scene runs.
 */
using UnityEngine;

public class SeasonOneLevels : MonoBehaviour {

	public GameObject S1L2Lock;
	public GameObject S1L3Lock;
	public GameObject S1L4Lock;
	public GameObject S1L5Lock;
	public GameObject S1L6Lock;
	public GameObject S1L7Lock;
	public GameObject S1L8Lock;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		// A missing key reads as 0, so every lock stays; a key of 3 passes the first three checks
		// and hides the locks for levels 2, 3 and 4.
		if(PlayerPrefs.GetInt("levelKey") > 0){
			S1L2Lock.SetActive (false);
		}

		if(PlayerPrefs.GetInt("levelKey") > 1){
			S1L3Lock.SetActive (false);
		}

		if(PlayerPrefs.GetInt("levelKey") > 2){
			S1L4Lock.SetActive (false);
		}

		if(PlayerPrefs.GetInt("levelKey") > 3){
			S1L5Lock.SetActive (false);
		}

		if(PlayerPrefs.GetInt("levelKey") > 4){
			S1L6Lock.SetActive (false);
		}

		if(PlayerPrefs.GetInt("levelKey") > 5){
			S1L7Lock.SetActive (false);
		}

		if(PlayerPrefs.GetInt("levelKey") > 6){
			S1L8Lock.SetActive (false);
		}
	
	}
}
