// Stand-in for the Unity engine (UnityEngine.dll), not rebuilt: the scene's objects and components,
// with only the members that the game's scripts call. Host.cs runs their messages frame by frame.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }
		internal virtual bool isDestroyed { get { return destroyed; } }

		// if(obj) is false for null and for a destroyed object, as in Unity.
		public static implicit operator bool (Object obj) { return obj != null && !obj.isDestroyed; }

		public static void Destroy (Object obj) { Destroy (obj, 0); }
		public static void Destroy (Object obj, float t) { Host.destroys.Add (new KeyValuePair<Object, double> (obj, Host.time + t)); }

		// Copies a GameObject with its components into the loaded scene; children are not copied.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject source = (GameObject)original, copy = new GameObject (source.name + "(Clone)");
			copy.SetActive (source.activeSelf);
			copy.tag = source.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component c in source.components)
				if (!(c is Transform))
					copy.Attach (c.Copy ());
			return copy;
		}

		public static Object FindObjectOfType (System.Type type) {
			foreach (GameObject go in Host.Live ())
				foreach (Component c in go.components)
					if (type.IsInstanceOfType (c))
						return c;
			return null;
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component> ();
		bool isActive = true;
		public string tag = "Untagged";
		public Transform transform;

		// A new object joins the loaded scene; Host.Prefab keeps one out of it.
		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Host.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return isActive; } }
		public bool activeInHierarchy { get { return isActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive (bool value) { isActive = value; }
		public Camera camera { get { return GetComponent<Camera> (); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }

		/// <summary>
		/// No Awake runs here, and Host's next frame calls it, while Unity calls Awake inside
		/// AddComponent when the object is active.
		/// </summary>
		public T AddComponent<T> () where T : Component, new() { return (T)Attach (new T ()); }
		internal Component Attach (Component c) {
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component c in components)
				if (c is T)
					return (T)c;
			return null;
		}

		// Calls the method of that name, public or not, on each script of this object.
		public void SendMessage (string methodName, object value = null) {
			// A script without the method is passed over silently, while Unity's default logs an
			// error when no script receives the message.
			foreach (MonoBehaviour b in transform.GetComponents<MonoBehaviour> ())
				b.Call (methodName, value);
		}

		public static GameObject Find (string name) { return Host.Live ().Find (o => o.name == name); }
		public static GameObject FindWithTag (string tag) { return FindGameObjectWithTag (tag); }
		/// <summary>
		/// A tag that is not defined just finds nothing here, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag) { return Host.Live ().Find (o => o.tag == tag); }
		public static GameObject[] FindGameObjectsWithTag (string tag) { return Host.Live ().FindAll (o => o.tag == tag).ToArray (); }
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		internal override bool isDestroyed { get { return destroyed || gameObject.destroyed; } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Animation animation { get { return GetComponent<Animation> (); } }

		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
		public T[] GetComponents<T> () where T : Component { return gameObject.components.FindAll (c => c is T).ConvertAll (c => (T)c).ToArray (); }

		internal Component Copy () {
			Component copy = (Component)MemberwiseClone ();
			MonoBehaviour b = copy as MonoBehaviour;
			if (b != null)
				b.awoken = b.started = false;
			return copy;
		}
	}

	public class Transform : Component {
		Transform parentTransform;
		internal List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;

		// A child keeps its place relative to its parent; the parent's rotation is not passed on.
		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
				position = world;
			}
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Transform GetChild (int index) { return children [index]; }
		public void LookAt (Transform target) { LookAt (target.position); }
		public void LookAt (Vector3 worldPosition) { rotation = Quaternion.LookRotation (worldPosition - position); }
		public void Translate (Vector3 translation) { position += rotation * translation; }
		public void Rotate (Vector3 eulerAngles) { rotation = rotation * Quaternion.Euler (eulerAngles); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		public static void print (object message) { Debug.Log (message); }

		// Runs the named method, public or not, to its first yield; the frame resumes it.
		public void StartCoroutine (string methodName) { StartCoroutine (methodName, null); }
		public void StartCoroutine (string methodName, object value) {
			Host.Resume (new Coroutine { owner = this, name = methodName, routine = (IEnumerator)Call (methodName, value) }, true);
		}

		public void StopCoroutine (string methodName) {
			foreach (Coroutine c in Host.coroutines)
				if (c.owner == this && c.name == methodName)
					c.stopped = true;
		}

		internal object Call (string methodName, object argument = null) {
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return null;
			return method.Invoke (this, method.GetParameters ().Length == 0 ? null : new object[] { argument });
		}
	}

	internal class Coroutine {
		public MonoBehaviour owner;
		public string name;
		public IEnumerator routine;
		public double resumeAt;
		public int frame;
		public bool stopped;
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}
}
