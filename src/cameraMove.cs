using UnityEngine;

public class cameraMove : MonoBehaviour {
	public Animation anim;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void playAnim(){
		anim.Play ();
	}
}
