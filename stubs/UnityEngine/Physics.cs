// Stand-in for the Unity engine's physics and camera (UnityEngine.dll), not rebuilt: colliders are
// axis-aligned boxes round their transform, rigidbodies move by their velocity (no gravity), and
// cameras are orthographic, looking along z.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Collider : Component {
		public bool enabled = true;
	}

	public class BoxCollider : Collider {
		public Vector3 size = Vector3.one;
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		public bool isKinematic;
	}

	/// <summary>
	/// The Collision handed to OnCollisionEnter in this stub carries no contacts, collider,
	/// relative velocity or other data, unlike Unity's Collision.
	/// </summary>
	public class Collision {
	}

	public static class Physics {
		static HashSet<KeyValuePair<BoxCollider, BoxCollider>> touching = new HashSet<KeyValuePair<BoxCollider, BoxCollider>> ();

		public static bool Raycast (Ray ray, out RaycastHit hitInfo) { return Raycast (ray.origin, ray.direction, out hitInfo, float.PositiveInfinity); }

		// The nearest box along the ray; a box that holds the ray's start is not hit.
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit ();
			Vector3 d = direction.normalized;
			float nearest = maxDistance;
			// Only BoxCollider components are tested in this stub, while Unity's Raycast hits any
			// collider type.
			foreach (BoxCollider box in Colliders ()) {
				Vector3 low = box.transform.position - box.size * 0.5f, high = box.transform.position + box.size * 0.5f;
				float enter = 0, exit = float.PositiveInfinity;
				for (int i = 0; i < 3; i++) {
					if (d [i] == 0) {
						if (origin [i] < low [i] || origin [i] > high [i])
							enter = float.PositiveInfinity;
						continue;
					}
					float t1 = (low [i] - origin [i]) / d [i], t2 = (high [i] - origin [i]) / d [i];
					enter = Math.Max (enter, Math.Min (t1, t2));
					exit = Math.Min (exit, Math.Max (t1, t2));
				}
				if (enter > 0 && enter <= exit && enter < nearest) {
					nearest = enter;
					hitInfo.collider = box;
					hitInfo.point = origin + d * enter;
				}
			}
			return hitInfo.collider != null;
		}

		static List<BoxCollider> Colliders () {
			List<BoxCollider> colliders = new List<BoxCollider> ();
			foreach (GameObject go in Host.Live ()) {
				BoxCollider box = go.GetComponent<BoxCollider> ();
				if (box != null && box.enabled)
					colliders.Add (box);
			}
			return colliders;
		}

		// Moves the rigidbodies, then sends OnCollisionEnter to both objects of each pair of boxes that
		// begin to overlap, where one of the two has a Rigidbody.
		internal static void Step () {
			foreach (GameObject go in Host.Live ()) {
				Rigidbody body = go.rigidbody;
				if (body != null && !body.isKinematic)
					go.transform.position += body.velocity * Time.deltaTime;
			}
			List<BoxCollider> all = Colliders ();
			HashSet<KeyValuePair<BoxCollider, BoxCollider>> now = new HashSet<KeyValuePair<BoxCollider, BoxCollider>> ();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++) {
					KeyValuePair<BoxCollider, BoxCollider> pair = new KeyValuePair<BoxCollider, BoxCollider> (all [i], all [j]);
					// A pair counts here when either object has any Rigidbody, kinematic or not,
					// while in Unity a kinematic body meeting a collider with no Rigidbody raises
					// no OnCollisionEnter.
					if ((all [i].gameObject.rigidbody == null && all [j].gameObject.rigidbody == null) || !Overlap (all [i], all [j]))
						continue;
					now.Add (pair);
					if (touching.Contains (pair))
						continue;
					all [i].gameObject.SendMessage ("OnCollisionEnter", new Collision ());
					all [j].gameObject.SendMessage ("OnCollisionEnter", new Collision ());
				}
			touching = now;
		}

		static bool Overlap (BoxCollider a, BoxCollider b) {
			Vector3 gap = a.transform.position - b.transform.position, reach = (a.size + b.size) * 0.5f;
			return Math.Abs (gap.x) < reach.x && Math.Abs (gap.y) < reach.y && Math.Abs (gap.z) < reach.z;
		}

		internal static void Clear () { touching.Clear (); }
	}

	public class Camera : Behaviour {
		public float orthographicSize = 5;

		public static Camera main {
			get {
				GameObject go = GameObject.FindGameObjectWithTag ("MainCamera");
				return go == null ? null : go.camera;
			}
		}

		float unit { get { return 2 * orthographicSize / Screen.height; } }

		public Ray ScreenPointToRay (Vector3 position) {
			Vector3 offset = new Vector3 ((position.x - Screen.width / 2f) * unit, (position.y - Screen.height / 2f) * unit, 0);
			return new Ray (transform.position + offset, Vector3.forward);
		}

		public Vector3 WorldToScreenPoint (Vector3 position) {
			Vector3 offset = position - transform.position;
			return new Vector3 (offset.x / unit + Screen.width / 2f, offset.y / unit + Screen.height / 2f, offset.z);
		}
	}
}
