// The start: plays the engine's part for the game. Sets the platform to Android, opens level 0 (or
// the level named as the first argument) and reads commands from standard input, one a line,
// printing what the game logs, loads, opens, quits and shows.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program {
	// One frame, in seconds.
	const float Step = 0.05f;

	public static void Main (string[] args) {
		Host.Reset ();
		Application.platform = RuntimePlatform.Android;
		Scenes.Open (args.Length > 0 ? args[0] : "0");
		int printed = Print (0);
		string line;
		while ((line = Console.ReadLine ()) != null) {
			string[] word = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (word.Length == 0)
				continue;
			switch (word[0]) {
			case "wait":
				for (int frames = (int)Math.Round (Number (word[1]) / Step); frames > 0; frames--)
					Host.Frame (Step);
				break;
			case "tap":
				Host.Tap (Number (word[1]), Number (word[2]));
				Host.Frame (Step);
				break;
			case "back":
				Host.Press (KeyCode.Escape);
				Host.Frame (Step);
				break;
			case "click":
				GameObject target = GameObject.Find (word[1]);
				if (target == null)
					Console.WriteLine ("no active object " + word[1]);
				else
					target.SendMessage (word[2], word.Length > 3 ? word[3] : null);
				Host.Frame (Step);
				break;
			case "prefs":
				if (int.TryParse (word[2], out int number))
					PlayerPrefs.SetInt (word[1], number);
				else
					PlayerPrefs.SetString (word[1], word[2]);
				break;
			case "dump":
				Dump ();
				break;
			default:
				Console.WriteLine ("unknown command " + word[0]);
				break;
			}
			printed = Print (printed);
		}
	}

	static float Number (string text) => float.Parse (text, CultureInfo.InvariantCulture);

	static int Print (int from) {
		for (; from < Host.Events.Count; from++)
			Console.WriteLine (Host.Events[from]);
		return from;
	}

	// Each active object with its position and its components' public fields.
	static void Dump () {
		foreach (GameObject gameObject in Host.Active) {
			Console.Write (gameObject.name + " " + gameObject.transform.position);
			foreach (Component component in gameObject.GetComponents<Component> ().Where (c => !(c is Transform)))
				Console.Write (" " + component.GetType ().Name + "{" + string.Join (" ", component.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance)
					.Select (f => f.Name + "=" + Show (f.GetValue (component)))) + "}");
			Console.WriteLine ();
		}
	}

	static string Show (object value) => value switch {
		null => "null",
		Material material => material.mainTexture?.name,
		UnityEngine.Object unityObject => unityObject.name,
		IEnumerable list and not string => string.Join (",", list.Cast<object> ()),
		_ => value.ToString ()
	};
}
