// Stand-in for the Unity player's side of the engine, not rebuilt: the calls a host makes to load
// the scenes of its build list, run frames and press keys and the mouse, and what it reads back.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
	public static class Host {
		public static List<GameObject> objects = new List<GameObject> ();
		public static bool quit;
		static List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>> ();
		internal static List<Coroutine> coroutines = new List<Coroutine> ();
		internal static List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>> ();
		internal static double time;
		static int frameCount;

		// Clears the whole stand-in: scenes, time, input and the preferences in memory.
		public static void Reset () {
			ClearScene ();
			scenes.Clear ();
			PlayerPrefs.values.Clear ();
			Input.keys.Clear ();
			Input.mouseDown = false;
			Application.levelToLoad = null;
			GUI.drawn.Clear ();
			time = Time.time = Time.timeSinceLevelLoad = Time.deltaTime = 0;
			Time.timeScale = AudioListener.volume = 1;
			quit = false;
		}

		// Scenes are numbered in the order they are added; build makes the scene's objects.
		public static void AddScene (string name, Action build) { scenes.Add (new KeyValuePair<string, Action> (name, build)); }

		// The old scene's objects go; a scene that is not in the list loads empty.
		public static void Load (object level) {
			int index = level is int ? (int)level : scenes.FindIndex (s => s.Key == (string)level);
			ClearScene ();
			Application.loadedLevel = index;
			Application.loadedLevelName = index >= 0 && index < scenes.Count ? scenes [index].Key : level.ToString ();
			Time.timeSinceLevelLoad = 0;
			Debug.Log ("Scene " + index + " " + Application.loadedLevelName + " loaded");
			if (index >= 0 && index < scenes.Count)
				scenes [index].Value ();
		}

		static void ClearScene () {
			foreach (GameObject go in objects)
				go.destroyed = true;
			objects.Clear ();
			coroutines.Clear ();
			destroys.Clear ();
			Physics.Clear ();
		}

		// Keeps an object out of the scene, as a prefab: it gets no messages and no Find sees it.
		public static void Prefab (GameObject go) { objects.Remove (go); }

		public static void Click (Vector3 screenPoint) {
			Input.mousePosition = screenPoint;
			Input.mouseDown = true;
		}

		public static void Press (string key) { Input.keys.Add (key); }

		public static void LoadPrefs () {
			if (File.Exists (PlayerPrefs.file))
				foreach (string line in File.ReadAllLines (PlayerPrefs.file)) {
					int split = line.IndexOf ('=');
					if (split > 0)
						PlayerPrefs.values [line.Substring (0, split)] = line.Substring (split + 1);
				}
		}

		internal static List<GameObject> Live () { return objects.FindAll (o => o.activeInHierarchy); }

		// One frame of that many seconds, scaled by Time.timeScale.
		public static void Frame (float seconds) {
			frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			Time.time = (float)time;
			Time.timeSinceLevelLoad += Time.deltaTime;
			Send (null);
			Send ("Update");
			foreach (Coroutine c in coroutines.ToArray ())
				if (!c.stopped && c.frame < frameCount && time >= c.resumeAt - 1e-6)
					Resume (c, false);
			coroutines.RemoveAll (c => c.stopped || !c.owner || !c.owner.gameObject.activeInHierarchy);
			Physics.Step ();
			GUI.drawn.Clear ();
			Send ("OnGUI");
			foreach (KeyValuePair<Object, double> due in destroys.ToArray ())
				if (time >= due.Value - 1e-6) {
					destroys.Remove (due);
					Remove (due.Key);
				}
			if (Application.levelToLoad != null) {
				object level = Application.levelToLoad;
				Application.levelToLoad = null;
				Load (level);
			}
			Input.keys.Clear ();
			Input.mouseDown = false;
		}

		// Awake once a script's object is active, Start once before its first message, then the message,
		// to the enabled scripts of active objects.
		static void Send (string message) {
			foreach (GameObject go in Live ())
				foreach (MonoBehaviour b in go.transform.GetComponents<MonoBehaviour> ()) {
					if (!b || !go.activeInHierarchy)
						continue;
					if (!b.awoken) {
						b.awoken = true;
						b.Call ("Awake");
					}
					if (!b.enabled)
						continue;
					if (!b.started) {
						b.started = true;
						b.Call ("Start");
					}
					if (message != null)
						b.Call (message);
				}
		}

		// WaitForSeconds counts scaled time; anything else yielded waits one frame.
		internal static void Resume (Coroutine c, bool first) {
			if (first)
				coroutines.Add (c);
			if (c.routine.MoveNext ()) {
				WaitForSeconds wait = c.routine.Current as WaitForSeconds;
				c.resumeAt = time + (wait == null ? 0 : wait.seconds);
				c.frame = frameCount;
			} else
				c.stopped = true;
		}

		static void Remove (Object obj) {
			obj.destroyed = true;
			GameObject go = obj as GameObject;
			if (go == null) {
				Component c = (Component)obj;
				c.gameObject.components.Remove (c);
				return;
			}
			objects.Remove (go);
			if (go.transform.parent != null)
				go.transform.parent.children.Remove (go.transform);
			foreach (Transform child in go.transform.children.ToArray ())
				Remove (child.gameObject);
		}
	}
}
