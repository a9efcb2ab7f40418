/*
 * Each frame, hides season three lock objects for levels 2 to 9 as the saved "levelKey" passes
 * thresholds 17 through 24, one step per lock. Locks are only switched off, never back on, so a
 * lock stays hidden for the rest of the scene once it is cleared.
 */
using UnityEngine;

public class SeasonThreeLevels : MonoBehaviour {

	public GameObject S3L2Lock;
	public GameObject S3L3Lock;
	public GameObject S3L4Lock;
	public GameObject S3L5Lock;
	public GameObject S3L6Lock;
	public GameObject S3L7Lock;
	public GameObject S3L8Lock;
	public GameObject S3L9Lock;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		// A key of 20 passes the checks against 17, 18 and 19 but not 20, so it hides the locks
		// for levels 2, 3 and 4.
		if(PlayerPrefs.GetInt("levelKey") > 17){
			S3L2Lock.SetActive (false);
		}

		if(PlayerPrefs.GetInt("levelKey") > 18){
			S3L3Lock.SetActive (false);
		}

		if(PlayerPrefs.GetInt("levelKey") > 19){
			S3L4Lock.SetActive (false);
		}

		if(PlayerPrefs.GetInt("levelKey") > 20){
			S3L5Lock.SetActive (false);
		}

		if(PlayerPrefs.GetInt("levelKey") > 21){
			S3L6Lock.SetActive (false);
		}

		if(PlayerPrefs.GetInt("levelKey") > 22){
			S3L7Lock.SetActive (false);
		}

		if(PlayerPrefs.GetInt("levelKey") > 23){
			S3L8Lock.SetActive (false);
		}

		if(PlayerPrefs.GetInt("levelKey") > 24){
			S3L9Lock.SetActive (false);
		}
	
	}
}
