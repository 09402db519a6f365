// Stand-in for the Unity engine's services (UnityEngine.dll), not rebuilt: time, input, scene
// loading, saved preferences, the log and the screen, as the game's scripts call them.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
	}

	public enum KeyCode {
		Escape
	}

	// The host presses a key or the mouse for one frame.
	public static class Input {
		internal static List<string> keys = new List<string> ();
		internal static bool mouseDown;

		public static Vector3 mousePosition { get; internal set; }
		public static bool anyKeyDown { get { return keys.Count > 0 || mouseDown; } }
		public static bool GetMouseButtonDown (int button) { return button == 0 && mouseDown; }
		public static bool GetKeyDown (string name) { return keys.Contains (name); }
		public static bool GetKeyDown (KeyCode key) { return GetKeyDown (key.ToString ().ToLower ()); }
	}

	public static class Application {
		internal static object levelToLoad;

		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		// The scene of the host's build list loads at the end of the frame.
		public static void LoadLevel (int index) { levelToLoad = index; }
		public static void LoadLevel (string name) { levelToLoad = name; }

		// No browser here: the address is printed.
		public static void OpenURL (string url) { Debug.Log ("Open URL " + url); }

		public static void Quit () {
			Debug.Log ("Application quit");
			Host.quit = true;
		}
	}

	// Kept in memory; Save writes them as key=value lines to PlayerPrefs.txt in the working
	// directory, which Host.LoadPrefs reads back.
	public static class PlayerPrefs {
		internal const string file = "PlayerPrefs.txt";
		internal static Dictionary<string, string> values = new Dictionary<string, string> ();

		public static int GetInt (string key) { return GetInt (key, 0); }
		public static int GetInt (string key, int defaultValue) {
			int value;
			return values.ContainsKey (key) && int.TryParse (values [key], out value) ? value : defaultValue;
		}
		public static void SetInt (string key, int value) { values [key] = value.ToString (); }
		public static string GetString (string key) { return values.ContainsKey (key) ? values [key] : ""; }
		public static void SetString (string key, string value) { values [key] = value; }
		public static bool HasKey (string key) { return values.ContainsKey (key); }

		public static void Save () {
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, string> pair in values)
				lines.Add (pair.Key + "=" + pair.Value);
			File.WriteAllLines (file, lines);
		}
	}

	public static class Debug {
		public static void Log (object message) { System.Console.WriteLine (message); }
	}

	// Set by the host.
	public static class Screen {
		public static int width = 800, height = 480;
	}
}
