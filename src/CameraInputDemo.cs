using UnityEngine;
using SWS;
using DG.Tweening;

/// <summary>
/// input + path move demo
/// </summary>

public class CameraInputDemo : MonoBehaviour
{
	private splineMove myMove;
	public string infoText = "Welcome to this customized input example";

	/// <summary>
	/// StartMove followed by Pause(0) creates the tween but holds it. Movement then waits for the
	/// Up key, which Update honours only while the tween is stopped.
	/// </summary>
	private void Start()
	{
		myMove = gameObject.GetComponent<splineMove>();
		myMove.StartMove();
		myMove.Pause(0);
	}

	private void Update()
	{
		//tween was destroyed after path ended
		if(myMove.tween == null)
			return;

		//wait until movement has ended
		if(myMove.tween.IsPlaying())
			return;
		
		//resume tween if 'up' key was pressed
		if(Input.GetKeyDown(KeyCode.UpArrow))
			myMove.Resume();
	}

	//just some GUI stuff...
	private void OnGUI()
	{
		if (myMove.tween != null && myMove.tween.IsPlaying ())
			return;
		
		//box
		GUI.Box(new Rect(Screen.width-150, Screen.height/2, 150, 100), string.Empty);
		Rect rect = new Rect(Screen.width-130, Screen.height/2+10, 		110, 90);
		GUI.Label(rect, infoText);
	}

	public void ShowInformation(string text)
	{
		infoText = text;
	}
}
