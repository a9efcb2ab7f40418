/*
 * Each frame, hides season two lock objects for levels 2 to 8 as the saved "levelKey" passes
 * thresholds 7, 9, 10, 11, 12, 14 and 15. Locks are only switched off, so once hidden they stay
 * hidden in this scene.
 */
using UnityEngine;

public class SeasonTwoLevels : MonoBehaviour {

	public GameObject S2L2Lock;
	public GameObject S2L3Lock;
	public GameObject S2L4Lock;
	public GameObject S2L5Lock;
	public GameObject S2L6Lock;
	public GameObject S2L7Lock;
	public GameObject S2L8Lock;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		if(PlayerPrefs.GetInt("levelKey") > 7){
			S2L2Lock.SetActive (false);
		}

		// The thresholds skip 8 and 13, so keys 8 and 9 both hide only S2L2, and S2L3 needs a key
		// of 10 or more.
		if(PlayerPrefs.GetInt("levelKey") > 9){
			S2L3Lock.SetActive (false);
		}

		if(PlayerPrefs.GetInt("levelKey") > 10){
			S2L4Lock.SetActive (false);
		}

		if(PlayerPrefs.GetInt("levelKey") > 11){
			S2L5Lock.SetActive (false);
		}

		if(PlayerPrefs.GetInt("levelKey") > 12){
			S2L6Lock.SetActive (false);
		}

		if(PlayerPrefs.GetInt("levelKey") > 14){
			S2L7Lock.SetActive (false);
		}

		if(PlayerPrefs.GetInt("levelKey") > 15){
			S2L8Lock.SetActive (false);
		}
	
	}
}
