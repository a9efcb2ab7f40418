/*
 * Counts the balls that hit the gloves, shows the total, and briefly shows one of four praise
 * images chosen at random. Each catch turns the gloves' mesh collider off for 1.7 seconds, so
 * further contacts in that window are not counted. BallMove reads playerPoints from this component
 * to choose its launch forces.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CollisionWithGloves : MonoBehaviour {
	public Text TextPlayerPoint;
	public int playerPoints;  //Variable For For Storing FootBall Points
	public Image good;
	public Image congratulations;
	public Image awsome;
	public Image notBad;
	public int choiceOfImage;
	MeshCollider glovesMesh;
	public AudioSource glovesSound;
	public AudioClip applausingSound;



	void Start () {

		glovesMesh = GetComponent<MeshCollider> ();
		TextPlayerPoint.text = playerPoints.ToString ();
		good.enabled = false;
		congratulations.enabled = false;
		awsome.enabled = false;
		notBad.enabled = false;
	

	}
	
	// Update is called once per frame

	void Update () {
	
	}

	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "FootBall") {

			playerPoints = playerPoints + 1;
			TextPlayerPoint.text = playerPoints.ToString();
			StartCoroutine (glovesColliderDelay ());
			// Random.Range with ints leaves out the upper bound, so the value is 0 to 3 and
			// exactly one branch below runs.
			choiceOfImage = Random.Range (0, 4);

			if (choiceOfImage == 0) {
				good.enabled = true;
				StartCoroutine (LateCall ());
			} else if (choiceOfImage == 1) {
				congratulations.enabled = true;
				StartCoroutine (LateCall ());

			} else if (choiceOfImage == 2) {
				awsome.enabled = true;
				StartCoroutine (LateCall ());

			} else if (choiceOfImage == 3) {
				notBad.enabled = true;
				StartCoroutine (LateCall ());
			}
		}
						
	}

	IEnumerator LateCall()
	{
		yield return new WaitForSeconds (0.6f);
		// All four images are hidden, not only the one shown, so the images from catches that
		// overlap within 0.6 seconds are all cleared.
		good.enabled = false;
		congratulations.enabled = false;
		awsome.enabled = false;
		notBad.enabled = false;
	}

	IEnumerator glovesColliderDelay()
	{
		glovesMesh.enabled = false;
		yield return new WaitForSeconds (1.7f);
		glovesMesh.enabled = true;
	}


}
