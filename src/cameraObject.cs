/*
 * Holds back play at the start of a scene: Start switches off the main camera, both spawners, the
 * gloves, the level check and five more objects, then a coroutine waits seven seconds, turns
 * animCamera off and switches all ten back on.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class cameraObject : MonoBehaviour {

	public GameObject mainCamera;
	public GameObject footballSpawner;
	public GameObject playerSpawner;
	public GameObject glovs;
	public GameObject levelCheck;
	public GameObject one,two,three,four,five;
	public GameObject animCamera;

	// Use this for initialization
	void Start () {
		// WaitForSeconds runs on scaled time, so a time scale left at 0 would keep the
		// seven-second delay from ever ending.
		Time.timeScale = 1f;
		mainCamera.SetActive(false);
		footballSpawner.SetActive (false);
		playerSpawner.SetActive (false);
		glovs.SetActive (false);
		levelCheck.SetActive (false);
		one.SetActive (false);
		two.SetActive (false);
		three.SetActive (false);
		four.SetActive (false);
		five.SetActive (false);

		StartCoroutine (animCameraDelay ());

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator animCameraDelay(){
		yield return new WaitForSeconds (7.0f);

		// animCamera is not changed in Start, so it keeps whatever state the scene gives it until
		// this point.
		animCamera.SetActive (false);
		mainCamera.SetActive(true);
		footballSpawner.SetActive (true);
		playerSpawner.SetActive (true);
		glovs.SetActive (true);
		levelCheck.SetActive (true);
		one.SetActive (true);
		two.SetActive (true);
		three.SetActive (true);
		four.SetActive (true);
		five.SetActive (true);

	}
}
