// Stand-in for the Unity engine's sound, animation, text, textures and immediate-mode GUI
// (UnityEngine.dll), not rebuilt: there is no output device, so each keeps only its state, and OnGUI's
// draws and buttons are recorded for the host to show.
using System.Collections.Generic;

namespace UnityEngine {
	public class AudioClip : Object {
	}

	public class Texture : Object {
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float volume = 1;

		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
		public void PlayOneShot (AudioClip clip, float volumeScale = 1) { }
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class Animation : Behaviour {
		public bool isPlaying { get; private set; }
		public void Play (string animation) { isPlaying = true; }
		public void CrossFade (string animation, float fadeLength) { isPlaying = true; }
	}

	public class TextMesh : Component {
		public string text;
	}

	// There are no asset files: a load gives a blank texture of that name, the placeholder for art.
	public static class Resources {
		public static Object Load (string path, System.Type systemTypeInstance) { return new Texture { name = path }; }
	}

	public enum AndroidActivityIndicatorStyle {
		DontShow
	}

	public static class Handheld {
		public static void SetActivityIndicatorStyle (AndroidActivityIndicatorStyle style) { }
		public static void StartActivityIndicator () { }
	}

	public enum ScaleMode {
		StretchToFill
	}

	public class GUIStyle {
	}

	public class GUISkin : Object {
		public GUIStyle[] customStyles;
	}

	public static class GUI {
		public static GUISkin skin;
		// What OnGUI drew in the last frame, a line each.
		public static List<string> drawn = new List<string> ();

		public static void DrawTexture (Rect position, Texture image, ScaleMode scaleMode = ScaleMode.StretchToFill) { drawn.Add ("texture " + image.name + " " + position); }
		public static bool Button (Rect position, string text, GUIStyle style) { return Pressed ("button \"" + text + "\"", position); }
		public static bool Button (Rect position, Texture image, GUIStyle style) { return Pressed ("button " + image.name, position); }

		// True when the mouse went down inside the rect this frame; the mouse counts y from the bottom.
		static bool Pressed (string button, Rect r) {
			drawn.Add (button + " " + r);
			float x = Input.mousePosition.x, y = Screen.height - Input.mousePosition.y;
			return Input.GetMouseButtonDown (0) && x >= r.x && x < r.x + r.width && y >= r.y && y < r.y + r.height;
		}
	}
}
