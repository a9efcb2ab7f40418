using UnityEngine;
using System.Collections;

public class MoveWithTouchGloves : MonoBehaviour {
	Vector3 pos;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// The z of 5 is the distance from the camera at which the touch point is projected into
		// the world.
		pos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 5.0f));
		// Clamps the gloves to a fixed box in front of the goal and pins their depth, whatever the
		// camera projection gives.
		transform.position = new Vector3(Mathf.Clamp(pos.x,-5.08f,2.56f), Mathf.Clamp(pos.y,7.74f,10.39f), -127.07f);


	}


	IEnumerator Rotation(){

		yield return new WaitForSeconds(0.001f);
	}

}
