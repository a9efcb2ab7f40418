// Engine stand-in (Unity is not served by any registry): the engine's static services and small
// components that the game's scripts call. What leaves the game (a store page, a vibration, a
// log line, quitting) is printed as one line; nothing is rendered or simulated.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime { get; internal set; }
		public static float fixedDeltaTime = 0.02f;
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> store = new SortedDictionary<string, object> (StringComparer.Ordinal);

		public static int GetInt (string key) { object v; return store.TryGetValue (key, out v) && v is int ? (int)v : 0; }
		public static void SetInt (string key, int value) { store [key] = value; }
		public static string GetString (string key) { object v; return store.TryGetValue (key, out v) && v is string ? (string)v : ""; }
		public static void SetString (string key, string value) { store [key] = value; }
		public static void DeleteAll () { store.Clear (); }
	}

	public static class Application
	{
		public static int loadedLevel { get { return Engine.sceneIndex; } }
		public static string loadedLevelName { get { return Engine.sceneIndex < 0 ? "" : Engine.scenes [Engine.sceneIndex].Key; } }

		/// <summary>The scene is replaced at the end of the frame.</summary>
		public static void LoadLevel (string name) { LoadLevel (Engine.SceneIndex (name), name); }
		public static void LoadLevel (int index) { LoadLevel (index, "#" + index); }

		static void LoadLevel (int index, string name)
		{
			if (index < 0 || index >= Engine.scenes.Count)
				Engine.Print ("Application.LoadLevel: scene " + name + " is not in the build");
			else
				Engine.pendingScene = index;
		}

		public static void OpenURL (string url) { Engine.Print ("Application.OpenURL: " + url + " (not opened)"); }

		public static void Quit ()
		{
			Engine.Print ("Application.Quit");
			Engine.quit = true;
		}
	}

	public static class Debug
	{
		public static void Log (object message) { Engine.Print ("Debug.Log: " + message); }
	}

	public static class Handheld
	{
		public static void Vibrate () { Engine.Print ("Handheld.Vibrate"); }
	}

	public enum KeyCode
	{
		UpArrow
	}

	/// <summary>The pointer and the held keys ("up", "left", "right") are set by the host.</summary>
	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }
		internal static readonly HashSet<string> held = new HashSet<string> ();
		internal static readonly HashSet<string> pressed = new HashSet<string> ();

		public static bool GetKey (string name) { return held.Contains (name); }
		public static bool GetKeyDown (KeyCode key) { return pressed.Contains (key.ToString ().Replace ("Arrow", "").ToLowerInvariant ()); }
	}

	public static class Screen
	{
		public static int width { get { return 800; } }
		public static int height { get { return 480; } }
	}

	/// <summary>Nothing is drawn: a label's text is kept for the host's screen.</summary>
	public static class GUI
	{
		public static void Box (Rect position, string text) { }
		public static void Label (Rect position, string text) { Engine.labels.Add (text); }
	}

	public sealed class Camera : Behaviour
	{
		public float fieldOfView = 60f;

		public static Camera main {
			get {
				GameObject go = GameObject.FindWithTag ("MainCamera");
				return go ? go.GetComponent<Camera> () : null;
			}
		}

		/// <summary>
		/// A plain perspective projection from the camera's position: the screen point at depth z
		/// in front of the camera.
		/// </summary>
		public Vector3 ScreenToWorldPoint (Vector3 p)
		{
			float h = p.z * (float)Math.Tan (fieldOfView * Math.PI / 360.0), w = h * Screen.width / Screen.height;
			Vector3 local = new Vector3 ((p.x / Screen.width * 2f - 1f) * w, (p.y / Screen.height * 2f - 1f) * h, p.z);
			return transform.position + transform.rotation * local;
		}
	}

	/// <summary>No physics: the forces it is given are kept as its velocity.</summary>
	public sealed class Rigidbody : Component
	{
		public Vector3 velocity;

		public void AddForce (Vector3 force) { velocity = velocity + force; }
	}

	/// <summary>A disabled collider takes part in no contact.</summary>
	public class Collider : Component
	{
		public bool enabled = true;
	}

	public sealed class MeshCollider : Collider
	{
	}

	public sealed class Collision
	{
		public GameObject gameObject { get; internal set; }
	}

	public sealed class Animation : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play () { isPlaying = true; }
	}

	public sealed class Animator : Behaviour
	{
		internal readonly SortedDictionary<string, float> floats = new SortedDictionary<string, float> (StringComparer.Ordinal);

		public void SetFloat (string name, float value) { floats [name] = value; }
		public float GetFloat (string name) { float v; return floats.TryGetValue (name, out v) ? v : 0f; }
	}

	public sealed class AudioSource : Behaviour
	{
	}

	public sealed class AudioClip : Object
	{
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public sealed class Material : Object
	{
	}

	public sealed class Mesh : Object
	{
	}

	public sealed class MeshFilter : Component
	{
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type type;

		public RequireComponent (Type type) { this.type = type; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName) { }
	}

	[AttributeUsage (AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}
}
