using UnityEngine;

public class cameraMove : MonoBehaviour {
	public Animation anim;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Left empty, so calling it from a button has no effect.
	/// </summary>
	public void playAnim(){

	}
}
