/*
 * When an object tagged "FootBall" hits this collider, a goal image shows for 0.6 seconds, the
 * device vibrates, a miss counter rises by one and is shown, and a CameraShaker2 timer is set.
 * Start hides the image and shows the counter's starting value.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CollisionWithNetGoal : MonoBehaviour {

	public Text TextmissCatch;

	public int missCatchCounter;


	public Image goalImage;

	public GameObject CameraShake;

	// Use this for initialization
	void Start () {
		goalImage.enabled = false;
		TextmissCatch.text = missCatchCounter.ToString ();
	
	}
	
	void OnCollisionEnter(Collision col){

		if (col.gameObject.tag == "FootBall") {
			goalImage.enabled = true;

			StartCoroutine (disableGoalImage ());

			Handheld.Vibrate ();

			missCatchCounter = missCatchCounter + 1;

			TextmissCatch.text = missCatchCounter.ToString ();

			CameraShake.GetComponent<CameraShaker2> ().shakeTimer = 0.1f;

		
		}
	}


	IEnumerator disableGoalImage(){
		// Every goal starts its own delay, so the first one to end hides the image even if a later
		// goal has just shown it.
		yield return new WaitForSeconds (0.6f);
		goalImage.enabled = false;
	}



	// Update is called once per frame
	void Update () {
	
	}
}
