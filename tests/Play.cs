using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts a fresh run of the example's scenes on the engine stand-in, with nothing
/// saved, and drives it with the same calls as the typed commands.
/// </summary>
public abstract class Play
{
	static Play () { Scenes.Register (); }

	readonly StringWriter printed = new StringWriter ();

	protected Play ()
	{
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1f;
		AudioListener.volume = 1f;
		Engine.quit = false;
		Engine.Out = printed;
	}

	protected string Printed { get { return printed.ToString (); } }

	protected static void Load (string scene) { Assert.True (Engine.Load (scene)); }
	protected static void Press (string method, string arg = null) { Engine.Press (method, arg); }
	protected static bool Shown (string name) { return Engine.Find (name); }
	protected static string Scene { get { return Application.loadedLevelName; } }
	protected static string TextOf (string name) { return Engine.Find (name).GetComponent<UnityEngine.UI.Text> ().text; }
	protected static bool ImageOn (string name) { return Engine.Find (name).GetComponent<UnityEngine.UI.Image> ().enabled; }
	protected static T Get<T> (string name) { return Engine.Find (name).GetComponent<T> (); }

	/// <summary>Loads a match scene and lets the 7-second intro play out, up to the first kicker.</summary>
	protected static void Kickoff (string scene)
	{
		Load (scene);
		Engine.Wait (7.2f);
	}

	GameObject lastBall;

	/// <summary>Waits for a new ball on the pitch and the gloves ready, then makes the ball touch target.</summary>
	protected void Shot (string target)
	{
		for (int n = 0; n < 600 && (Engine.Find ("FootBall") == lastBall || !Shown ("FootBall") || !Get<MeshCollider> ("Gloves").enabled); n++)
			Engine.Frame ();
		lastBall = Engine.Find ("FootBall");
		Engine.Hit ("FootBall", target);
	}
}
