using System;
using UnityEngine;

/// <summary>
/// Starts the game at a scene (0 when none is given) and plays it from typed commands, one a line:
/// click NAME, click X Y, key NAME, wait SECONDS, look. End of input or quitting ends the run.
/// </summary>
public static class Program {
	const float frame = 1 / 30f;

	static void Main (string[] args) {
		Host.LoadPrefs ();
		Scenes.Register ();
		Host.Load (args.Length > 0 ? int.Parse (args [0]) : 0);
		string line;
		while (!Host.quit && (line = Console.ReadLine ()) != null)
			Run (line);
		// Saved as a device saves them on quitting.
		PlayerPrefs.Save ();
	}

	public static void Run (string line) {
		string[] words = line.Trim ().Split (' ');
		float x, y;
		switch (words [0]) {
		case "click":
			if (words.Length == 3 && float.TryParse (words [1], out x) && float.TryParse (words [2], out y)) {
				Host.Click (new Vector3 (x, y, 0));
			} else {
				GameObject target = GameObject.Find (line.Trim ().Substring (5).Trim ());
				if (target == null) {
					Console.WriteLine ("Nothing active of that name");
					return;
				}
				Host.Click (Camera.main.WorldToScreenPoint (target.transform.position));
			}
			Host.Frame (frame);
			break;
		case "key":
			Host.Press (words [1]);
			Host.Frame (frame);
			break;
		case "wait":
			for (int i = (int)Math.Round (float.Parse (words [1]) / frame); i > 0 && !Host.quit; i--)
				Host.Frame (frame);
			break;
		case "look":
			Look ();
			break;
		default:
			Console.WriteLine ("Commands: click NAME, click X Y, key NAME, wait SECONDS, look");
			break;
		}
	}

	static void Look () {
		Console.WriteLine ("Scene " + Application.loadedLevel + " " + Application.loadedLevelName + ", time scale " + Time.timeScale + ", volume " + AudioListener.volume);
		foreach (GameObject go in Host.objects) {
			TextMesh text = go.GetComponent<TextMesh> ();
			if (go.activeInHierarchy)
				Console.WriteLine ("  " + go.name + " " + go.transform.position + (text != null ? " \"" + text.text + "\"" : ""));
		}
		foreach (string drawn in GUI.drawn)
			Console.WriteLine ("  " + drawn);
	}
}
