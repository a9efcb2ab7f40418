// The host's part: the scenes that the scripts load, in build order, each with just the objects
// that the scripts find by name or tag and the values the inspector would give them. No art.
using System.Reflection;
using SWS;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

public static class Scenes
{
	/// <summary>
	/// Registration order is the build order that LoadLevel(int) and loadedLevel use, when nothing
	/// was registered before: game1 to game25 take indices 0 to 24, so game7 is 6, then mainMenu
	/// 25, Home 26, the three season menus 27 to 29, "game 4" 30, LevelSelect 31, Season1 to
	/// Season6 32 to 37, CameraInputDemo 38 and PathInputDemo 39.
	/// </summary>
	public static void Register ()
	{
		for (int n = 1; n <= 25; n++)
			Engine.AddScene ("game" + n, OldLevel);
		// Each build lambda creates new objects, so every load of a scene starts from fresh
		// objects and fresh field values.
		Engine.AddScene ("mainMenu", () => {
			GameObject menu = Menu ();
			Fill (menu.AddComponent<MainMenu> ());
			Fill (menu.AddComponent<seasonLock> ());
		});
		Engine.AddScene ("Home", () => Menu ());
		Engine.AddScene ("SeasonOneLevels", () => Fill (Menu ().AddComponent<SeasonOneLevels> ()));
		Engine.AddScene ("SeasonTwoLevels", () => Fill (Menu ().AddComponent<SeasonTwoLevels> ()));
		Engine.AddScene ("SeasonThreeLevels", () => Fill (Menu ().AddComponent<SeasonThreeLevels> ()));
		Engine.AddScene ("game 4", OldLevel);
		Engine.AddScene ("LevelSelect", () => {
			LevelSelect select = new GameObject ("LevelSelect").AddComponent<LevelSelect> ();
			Fill (select);
			// Fill has to come first: SeasonsScroller is null until Fill gives it an object, and
			// AddComponent on it would fail.
			select.SeasonsScroller.AddComponent<Accordion> ();
		});
		for (int n = 1; n <= 6; n++)
			Engine.AddScene ("Season" + n, SeasonLevel);
		Engine.AddScene ("CameraInputDemo", () => Walker ().AddComponent<CameraInputDemo> ());
		Engine.AddScene ("PathInputDemo", () => {
			GameObject walker = Walker ();
			walker.AddComponent<Animator> ();
			walker.AddComponent<PathInputDemo> ();
		});
	}

	/// <summary>
	/// Every menu scene starts from this one object named Menu with mainMenuButton; the scene's own
	/// script goes on the same object.
	/// </summary>
	static GameObject Menu ()
	{
		GameObject menu = new GameObject ("Menu");
		Fill (menu.AddComponent<mainMenuButton> ());
		return menu;
	}

	static GameObject Walker ()
	{
		// Three waypoints: a 10-unit leg forward along z, then 10 to the right along x, walked at
		// speed 4.
		splineMove move = new GameObject ("Walker").AddComponent<splineMove> ();
		move.waypoints = new [] { new Vector3 (0f, 0f, 0f), new Vector3 (0f, 0f, 10f), new Vector3 (10f, 0f, 10f) };
		move.speed = 4f;
		return move.gameObject;
	}

	/// <summary>game1..game25 and "game 4": refereed by checkLevel, with the HUD of ButtonCode and soundManager.</summary>
	static void OldLevel ()
	{
		cameraObject intro = Pitch ();
		// Pitch has already created levelCheck, so the checkLevel referee has an object to sit on.
		Fill (intro.levelCheck.AddComponent<checkLevel> ());
		GameObject hud = new GameObject ("Hud");
		Fill (hud.AddComponent<ButtonCode> ());
		Fill (hud.AddComponent<soundManager> ());
		// intro is filled last. Fill skips the fields that Pitch has set, so only the cameraObject
		// fields that are still null get new objects.
		Fill (intro);
	}

	/// <summary>Season1..Season6: refereed by GameManager, level and target read from "CurrentLevel".</summary>
	static void SeasonLevel ()
	{
		cameraObject intro = Pitch ();
		Text ("txtLevel", "Level");
		Text ("txtTarget", "Target");
		GameManager manager = new GameObject ("GameManager").AddComponent<GameManager> ();
		// FindWithTag finds the net that Pitch tagged GoalNet. If Find turns up no active
		// TextPlayerPoint, ScoreText stays unset and Fill(manager) gives it a new object named
		// ScoreText.
		manager.GoalNet = GameObject.FindWithTag ("GoalNet");
		manager.ScoreText = GameObject.Find ("TextPlayerPoint");
		Fill (manager);
		Fill (intro);
	}

	/// <summary>The pitch both kinds of level share: intro, camera, gloves, net, boundary, kicker, spawner and level check.</summary>
	static cameraObject Pitch ()
	{
		cameraObject intro = new GameObject ("Intro").AddComponent<cameraObject> ();
		intro.gameObject.AddComponent<ShowInter> ();
		intro.mainCamera = Tagged ("MainCamera", "MainCamera");
		intro.mainCamera.AddComponent<Camera> ();
		CameraShaker2 shaker = intro.mainCamera.AddComponent<CameraShaker2> ();
		shaker.shakeAmount = 0.2f;
		shaker.smoothTimeX = shaker.smoothTimeY = 0.3f;
		intro.animCamera = new GameObject ("AnimCamera");
		intro.animCamera.AddComponent<cameraMove> ().anim = intro.animCamera.AddComponent<Animation> ();

		intro.glovs = Tagged ("Gloves", "Gloves");
		intro.glovs.AddComponent<MeshCollider> ();
		intro.glovs.AddComponent<MoveWithTouchGloves> ();
		Fill (intro.glovs.AddComponent<CollisionWithGloves> ());
		shaker.player = intro.glovs;

		CollisionWithNetGoal net = Tagged ("GoalNet", "GoalNet").AddComponent<CollisionWithNetGoal> ();
		net.CameraShake = intro.mainCamera;
		Fill (net);
		Fill (Tagged ("Boundry", "BoundryPoints").AddComponent<CollisionWithNetBoundry> ());

		GameObject kicker = Tagged ("Kicker", "PlayerForHit");
		kicker.AddComponent<PlayerDestroy> ().playerDestroyTime = 3f;
		kicker.AddComponent<CollisionWithFoot> ();
		GameObject ball = Tagged ("FootBall", "FootBall");
		ball.transform.SetParent (kicker.transform);
		// The ball sits 1 unit ahead of the kicker and 0.2 up, in the kicker's local space.
		ball.transform.localPosition = new Vector3 (0f, 0.2f, 1f);
		ball.AddComponent<Rigidbody> ();
		BallMove move = ball.AddComponent<BallMove> ();
		move.footBallDestroyTime = 0.5f;
		// The inspector values come as low and high pairs for the ball's forward, right and upward
		// ranges: 1000 to 1200, -200 to 200 and 100 to 300.
		move.forwardRangeDown = 1000f;
		move.forwardRangeUp = 1200f;
		move.rightDownRange = -200f;
		move.rightUpRange = 200f;
		move.upwardRangeDown = 100f;
		move.upwardRangeUp = 300f;
		RotationHelper spin = ball.AddComponent<RotationHelper> ();
		spin.duration = 0.5f;
		spin.rotation = 360;
		intro.playerSpawner = new GameObject ("PlayerSpawner");
		// The ball is parented to the kicker before this line so that Engine.Prefab, which walks
		// the children, takes both out of the scene. The spawner then holds the pair as its
		// template, and neither gets Start or Update.
		intro.playerSpawner.AddComponent<spawnerPlayer> ().spawn = Engine.Prefab (kicker);
		// LevelCheck is made last and left empty. OldLevel puts checkLevel on it, and SeasonLevel
		// adds nothing.
		intro.levelCheck = new GameObject ("LevelCheck");
		return intro;
	}

	static GameObject Tagged (string name, string tag)
	{
		return new GameObject (name) { tag = tag };
	}

	static GameObject Text (string name, string text)
	{
		GameObject go = new GameObject (name);
		go.AddComponent<Text> ().text = text;
		return go;
	}

	/// <summary>
	/// Gives each unset public object field of c a new object named after the field, as the
	/// inspector would: texts start at "0", panels start hidden, arrays are filled one object an entry.
	/// </summary>
	static void Fill (Component c)
	{
		// An array that is already set has each entry replaced by an object named after the field,
		// counted from 1. A three-entry field named stars gives stars1, stars2 and stars3. The
		// array is not null, so the check below then skips it. A null array stays null, since none
		// of the types below match it.
		foreach (FieldInfo f in c.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public)) {
			GameObject [] all = f.GetValue (c) as GameObject [];
			for (int i = 0; all != null && i < all.Length; i++)
				all [i] = new GameObject (f.Name + (i + 1));
			if (f.GetValue (c) != null)
				continue;
			if (f.FieldType == typeof (GameObject)) {
				GameObject go = new GameObject (f.Name);
				// Contains is case-sensitive: a field named pausePanel starts hidden, but one
				// named panelBack stays active.
				go.SetActive (!f.Name.Contains ("Panel"));
				f.SetValue (c, go);
			} else if (f.FieldType == typeof (Text)) {
				f.SetValue (c, Text (f.Name, "0").GetComponent<Text> ());
			} else if (f.FieldType == typeof (Image) || f.FieldType == typeof (AudioSource)) {
				// Each of these fields gets a new object, named after the field, that carries the
				// component of the field's type. Fields of any other type are left as they are.
				f.SetValue (c, new GameObject (f.Name).AddComponent (f.FieldType));
			}
		}
	}
}
