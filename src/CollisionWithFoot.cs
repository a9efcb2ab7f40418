using UnityEngine;

public class CollisionWithFoot : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Only logs the contact; no score or state changes.
	/// </summary>
	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "FootBall") {
			Debug.Log ("colides with foot");
		}
	}
}
