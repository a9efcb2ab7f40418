using UnityEngine;
using UnityEngine.SocialPlatforms;


public class MainMenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Loads the scene by name, so the scene "game 4" must be in the build settings.
	/// </summary>
	public void playFun(){

		Application.LoadLevel ("game 4");

	}
}
