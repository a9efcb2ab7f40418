// The host's part: loads the scene named on the command line, else "Home", and passes each typed
// line to the engine stand-in as a click, a contact, the pointer, a held key or time going by.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main (string[] args)
	{
		Scenes.Register ();
		if (!Engine.Load (args.Length > 0 ? string.Join (" ", args) : "Home"))
			return;
		Console.WriteLine ("commands: press METHOD [ARG], hit A B, mouse X Y, hold KEY SECONDS, wait SECONDS, show [NAME]");
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null)
			Run (line.Trim ().Split (new [] { ' ' }, 2));
	}

	static void Run (string[] word)
	{
		string rest = word.Length > 1 ? word [1].Trim () : null;
		string[] two = rest == null ? new string[0] : rest.Split (new [] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		float a, b;
		switch (word [0]) {
		case "":
			return;
		case "press":
			if (two.Length > 0) {
				Engine.Press (two [0], two.Length > 1 ? rest.Substring (two [0].Length).Trim () : null);
				return;
			}
			break;
		case "hit":
			if (two.Length == 2) {
				Engine.Hit (two [0], two [1]);
				return;
			}
			break;
		case "mouse":
			if (two.Length == 2 && Number (two [0], out a) && Number (two [1], out b)) {
				Engine.Mouse (a, b);
				return;
			}
			break;
		case "hold":
			if (two.Length == 2 && Number (two [1], out a)) {
				Engine.Hold (two [0], a);
				return;
			}
			break;
		case "wait":
			if (two.Length == 1 && Number (two [0], out a)) {
				Engine.Wait (a);
				return;
			}
			break;
		case "show":
			Console.Write (rest == null ? Engine.Show () : Engine.Show (rest));
			return;
		}
		Console.WriteLine ("unknown command: " + string.Join (" ", word));
	}

	static bool Number (string text, out float value)
	{
		return float.TryParse (text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}
}
