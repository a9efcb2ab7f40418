using UnityEngine;

public class PlayerDestroy : MonoBehaviour {

	public float playerDestroyTime;

	// Use this for initialization
	void Start () {

		// Destroys this object playerDestroyTime seconds after it starts; zero removes it at the
		// end of the frame.
		Destroy (gameObject, playerDestroyTime);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
