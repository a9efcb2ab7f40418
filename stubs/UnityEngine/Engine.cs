// Engine stand-in (Unity is not served by any registry): the host's frame loop. It holds the
// registered scenes in build order and the loaded scene's objects, and does the engine's duty
// toward the components: Start once, FixedUpdate in fixed steps of scaled time, Update,
// InvokeRepeating, coroutines, tweens, LateUpdate and OnGUI, then delayed destroys and the scene
// load at the end of the frame. A component's exception is printed and the frame goes on.
// The public members below are the host's part, used by the example and the tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine.UI;

namespace UnityEngine
{
	public static class Engine
	{
		const double frameTime = 1.0 / 60.0, slack = 1e-6;
		const BindingFlags anyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		sealed class Routine { public MonoBehaviour owner; public IEnumerator body; public double due; public long frame; }
		sealed class Invocation { public MonoBehaviour owner; public string method; public double due; public float rate; }

		/// <summary>Where the lines that leave the game are printed.</summary>
		public static TextWriter Out = Console.Out;
		public static bool quit;

		internal static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>> ();
		internal static int sceneIndex = -1, pendingScene = -1;
		internal static double now;
		internal static readonly List<string> labels = new List<string> ();
		static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly List<Routine> routines = new List<Routine> ();
		static readonly List<Invocation> invokes = new List<Invocation> ();
		static readonly List<KeyValuePair<Object, double>> doomed = new List<KeyValuePair<Object, double>> ();
		static long frame;
		static double fixedTime;

		/// <summary>Registers a scene, in build order, built by build when it is loaded.</summary>
		public static void AddScene (string name, Action build) { scenes.Add (new KeyValuePair<string, Action> (name, build)); }

		/// <summary>Loads the named scene now, in place of the current one.</summary>
		public static bool Load (string name)
		{
			int index = SceneIndex (name);
			if (index < 0)
				Print ("no scene is called " + name);
			else
				Switch (index);
			return index >= 0;
		}

		internal static int SceneIndex (string name) { return scenes.FindIndex (s => s.Key == name); }

		/// <summary>Takes a built object out of the scene, to be used as a prefab.</summary>
		public static GameObject Prefab (GameObject go)
		{
			objects.Remove (go);
			foreach (Transform child in go.transform.children)
				Prefab (child.gameObject);
			return go;
		}

		/// <summary>The first active object with that name, else with that tag.</summary>
		public static GameObject Find (string nameOrTag) { return GameObject.Find (nameOrTag) ?? GameObject.FindWithTag (nameOrTag); }

		public static void Wait (float seconds)
		{
			for (long n = (long)Math.Round (seconds / frameTime); n > 0 && !quit; n--)
				Frame ();
		}

		public static void Mouse (float x, float y) { Input.mousePosition = new Vector3 (x, y, 0f); }

		public static void Hold (string key, float seconds)
		{
			Input.held.Add (key);
			Input.pressed.Add (key);
			Wait (seconds);
			Input.held.Remove (key);
		}

		/// <summary>A button click: the public method of the first active component that has it, then one frame.</summary>
		public static void Press (string method, string arg)
		{
			Type[] types = arg == null ? Type.EmptyTypes : new [] { typeof (string) };
			foreach (GameObject go in objects.ToArray ()) {
				if (!go.activeInHierarchy)
					continue;
				foreach (Component c in go.components.ToArray ()) {
					MethodInfo mi = c.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public, null, types, null);
					if (mi != null && c is MonoBehaviour) {
						Call (c, mi, arg == null ? new object[0] : new object[] { arg });
						Frame ();
						return;
					}
				}
			}
			Print ("no active component has " + method + (arg == null ? "()" : "(string)"));
		}

		/// <summary>A contact between two active objects: OnCollisionEnter on both sides, unless a collider is off; then one frame.</summary>
		public static void Hit (string a, string b)
		{
			GameObject ga = Find (a), gb = Find (b);
			if (!ga || !gb) {
				Print ("nothing active is called " + (!ga ? a : b));
				return;
			}
			Collider ca = ga.GetComponent<Collider> (), cb = gb.GetComponent<Collider> ();
			if ((ca && !ca.enabled) || (cb && !cb.enabled)) {
				Print ("no contact: the collider of " + (ca && !ca.enabled ? ga.name : gb.name) + " is off");
			} else {
				Touch (ga, gb);
				Touch (gb, ga);
			}
			Frame ();
		}

		static void Touch (GameObject go, GameObject other)
		{
			foreach (Component c in go.components.ToArray ())
				if (c is MonoBehaviour)
					Call (c, c.GetType ().GetMethod ("OnCollisionEnter", anyInstance, null, new [] { typeof (Collision) }, null), new Collision { gameObject = other });
		}

		/// <summary>
		/// Every frame advances a fixed 1/60 second times Time.timeScale, unlike Unity, which
		/// measures each frame's real length. With the default fixedDeltaTime of 0.02 and timeScale
		/// 1, 60 frames give 1 second and 50 FixedUpdate steps. With timeScale 0, no FixedUpdate
		/// runs.
		/// </summary>
		public static void Frame ()
		{
			frame++;
			float dt = (float)frameTime * Time.timeScale;
			now += dt;
			Time.deltaTime = dt;
			foreach (MonoBehaviour m in Behaviours (false)) {
				m.started = true;
				Call (m, "Start");
			}
			for (fixedTime += dt; fixedTime + slack >= Time.fixedDeltaTime; fixedTime -= Time.fixedDeltaTime) {
				Time.deltaTime = Time.fixedDeltaTime;
				Broadcast ("FixedUpdate");
			}
			Time.deltaTime = dt;
			Broadcast ("Update");
			foreach (Invocation inv in invokes.ToArray ()) {
				for (; inv.owner && now + slack >= inv.due; inv.due += inv.rate)
					if (inv.owner.gameObject.activeInHierarchy)
						Call (inv.owner, inv.method);
				if (!inv.owner)
					invokes.Remove (inv);
			}
			foreach (Routine r in routines.ToArray ())
				if (!r.owner || !r.owner.gameObject.activeInHierarchy)
					routines.Remove (r);
				else if (r.frame < frame && now + slack >= r.due)
					Step (r);
			DG.Tweening.Tween.Step (dt);
			Broadcast ("LateUpdate");
			labels.Clear ();
			Broadcast ("OnGUI");
			Input.pressed.Clear ();
			foreach (KeyValuePair<Object, double> d in doomed.ToArray ())
				if (now + slack >= d.Value) {
					doomed.Remove (d);
					Kill (d.Key);
				}
			if (pendingScene >= 0)
				Switch (pendingScene);
		}

		static IEnumerable<MonoBehaviour> Behaviours (bool started)
		{
			foreach (GameObject go in objects.ToArray ())
				foreach (Component c in go.components.ToArray ()) {
					MonoBehaviour m = c as MonoBehaviour;
					if (m && m.enabled && m.started == started && go.activeInHierarchy)
						yield return m;
				}
		}

		static void Broadcast (string message)
		{
			foreach (MonoBehaviour m in Behaviours (true))
				Call (m, message);
		}

		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();

		static void Call (Component c, string name)
		{
			MethodInfo mi;
			if (!methods.TryGetValue ((c.GetType (), name), out mi))
				methods [(c.GetType (), name)] = mi = c.GetType ().GetMethod (name, anyInstance, null, Type.EmptyTypes, null);
			Call (c, mi, new object[0]);
		}

		static void Call (Component c, MethodInfo mi, params object[] args)
		{
			if (mi == null)
				return;
			try {
				mi.Invoke (c, args);
			} catch (TargetInvocationException e) {
				Report (c, mi.Name, e.InnerException);
			}
		}

		static void Report (Component c, string where, Exception e)
		{
			Print (c.GetType ().Name + "." + where + ": " + e.GetType ().Name + ": " + e.Message);
		}

		internal static void Print (string line) { Out.WriteLine (line); }

		internal static void Register (GameObject go) { objects.Add (go); }

		internal static GameObject FindActive (Predicate<GameObject> match)
		{
			return objects.Find (go => go.activeInHierarchy && match (go));
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			routines.Add (r);
			Step (r);
		}

		static void Step (Routine r)
		{
			r.frame = frame;
			bool more = false;
			try {
				more = r.body.MoveNext ();
			} catch (Exception e) {
				Report (r.owner, "coroutine", e);
			}
			// Only WaitForSeconds delays a coroutine here. Any other yielded value resumes it on
			// the next frame, whereas in Unity a yielded Coroutine waits until that coroutine has
			// ended.
			WaitForSeconds wait = more ? r.body.Current as WaitForSeconds : null;
			r.due = now + (wait != null ? wait.seconds : 0f);
			if (!more)
				routines.Remove (r);
		}

		internal static void InvokeRepeating (MonoBehaviour owner, string method, float time, float rate)
		{
			if (rate <= 0f)
				throw new ArgumentException ("InvokeRepeating needs a repeat rate above 0");
			invokes.Add (new Invocation { owner = owner, method = method, due = now + time, rate = rate });
		}

		internal static void Destroy (Object obj, float t)
		{
			if (obj)
				doomed.Add (new KeyValuePair<Object, double> (obj, now + t));
		}

		/// <summary>
		/// No OnDisable or OnDestroy is sent to the components removed here, unlike Unity, which
		/// calls OnDestroy on a destroyed script.
		/// </summary>
		static void Kill (Object obj)
		{
			GameObject go = obj as GameObject;
			Component c = obj as Component;
			if (go != null) {
				foreach (Transform child in go.transform.children.ToArray ())
					Kill (child.gameObject);
				go.transform.SetParent (null);
				go.components.ForEach (k => k.destroyed = true);
				objects.Remove (go);
			} else if (c != null) {
				c.gameObject.components.Remove (c);
			}
			obj.destroyed = true;
		}

		internal static GameObject Copy (GameObject original, Transform parent)
		{
			// The copy keeps the original's name exactly, whereas Unity's Instantiate appends
			// "(Clone)" to it.
			GameObject copy = new GameObject (original.name) { tag = original.tag };
			copy.SetActive (original.activeSelf);
			copy.transform.SetParent (parent);
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localRotation = original.transform.localRotation;
			foreach (Component c in original.components.Skip (1))
				copy.Attach (c.Copy ());
			foreach (Transform child in original.transform.children.ToArray ())
				Copy (child.gameObject, copy.transform);
			return copy;
		}

		static void Switch (int index)
		{
			pendingScene = -1;
			foreach (GameObject go in objects.ToArray ())
				Kill (go);
			routines.Clear ();
			invokes.Clear ();
			doomed.Clear ();
			labels.Clear ();
			DG.Tweening.Tween.running.Clear ();
			sceneIndex = index;
			scenes [index].Value ();
		}

		/// <summary>The screen: scene, time, volume, each active object with its text and image, the GUI labels, the saved keys.</summary>
		public static string Show ()
		{
			StringBuilder s = new StringBuilder ();
			s.AppendFormat ("scene {0} (build index {1}), timeScale {2}, volume {3}\n", Application.loadedLevelName, sceneIndex, Time.timeScale, AudioListener.volume);
			foreach (GameObject go in objects.Where (g => g.activeInHierarchy)) {
				Text text = go.GetComponent<Text> ();
				Image image = go.GetComponent<Image> ();
				s.Append ("  " + go.name);
				if (text)
					s.Append (": \"" + text.text + "\"");
				if (image)
					s.Append (image.enabled ? " [image on]" : " [image off]");
				s.Append ("\n");
			}
			foreach (string label in labels)
				s.Append ("  GUI label: " + label + "\n");
			s.Append ("  prefs: " + string.Join (", ", PlayerPrefs.store.Select (p => p.Key + "=" + p.Value)) + "\n");
			return s.ToString ();
		}

		/// <summary>One active object: position, local rotation, velocity, components and animation.</summary>
		public static string Show (string name)
		{
			GameObject go = Find (name);
			if (!go)
				return "nothing active is called " + name + "\n";
			StringBuilder s = new StringBuilder ();
			s.AppendFormat ("{0} (tag {1}): position {2}, local rotation {3}\n", go.name, go.tag, go.transform.position, go.transform.localEulerAngles);
			foreach (Component c in go.components) {
				Behaviour b = c as Behaviour;
				Collider col = c as Collider;
				s.Append ("  " + c.GetType ().Name + ((b && !b.enabled) || (col && !col.enabled) ? " (off)" : ""));
				if (c is Rigidbody)
					s.Append (": velocity " + ((Rigidbody)c).velocity);
				if (c is Animation)
					s.Append (((Animation)c).isPlaying ? ": playing" : ": stopped");
				if (c is Animator)
					s.Append (": " + string.Join (", ", ((Animator)c).floats.Select (p => p.Key + "=" + p.Value)));
				s.Append ("\n");
			}
			return s.ToString ();
		}
	}
}
