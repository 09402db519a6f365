// Stand-in for the Unity engine's math types (UnityEngine.dll), not rebuilt: Vector3, Quaternion,
// Rect, Ray and Random with the members that the game's scripts call, and real arithmetic.
using System;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 one { get { return new Vector3 (1, 1, 1); } }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }

		internal float this [int axis] { get { return axis == 0 ? x : axis == 1 ? y : z; } }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }
		/// <summary>
		/// Only an exact zero length gives zero here, while Unity returns zero for any length up to
		/// 1e-5.
		/// </summary>
		public Vector3 normalized { get { return magnitude > 0 ? this * (1 / magnitude) : zero; } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3 (-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }

		public static float Distance (Vector3 a, Vector3 b) { return (a - b).magnitude; }

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
			Vector3 toTarget = target - current;
			float distance = toTarget.magnitude;
			if (distance <= maxDistanceDelta || distance == 0)
				return target;
			return current + toTarget * (maxDistanceDelta / distance);
		}

		/// <summary>
		/// This prints up to two decimals with trailing zeros dropped, as in (0, 1, 0.5), while
		/// Unity prints a fixed number of decimals.
		/// </summary>
		public override string ToString () { return string.Format ("({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
	}

	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		// Degrees, turned about z, then x, then y, as in Unity.
		internal static Quaternion Euler (Vector3 euler) { return Turn (0, 1, 0, euler.y) * Turn (1, 0, 0, euler.x) * Turn (0, 0, 1, euler.z); }

		static Quaternion Turn (float ax, float ay, float az, double degrees) {
			float sin = (float)Math.Sin (degrees * Math.PI / 360);
			return new Quaternion (ax * sin, ay * sin, az * sin, (float)Math.Cos (degrees * Math.PI / 360));
		}

		// Faces forward with no roll, keeping up as near to world up as it can.
		public static Quaternion LookRotation (Vector3 forward) {
			double yaw = Math.Atan2 (forward.x, forward.z), pitch = -Math.Atan2 (forward.y, Math.Sqrt (forward.x * forward.x + forward.z * forward.z));
			return Euler (new Vector3 ((float)(pitch * 180 / Math.PI), (float)(yaw * 180 / Math.PI), 0));
		}

		public static Quaternion Slerp (Quaternion a, Quaternion b, float t) {
			t = Math.Max (0, Math.Min (1, t));
			float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w, sign = dot < 0 ? -1 : 1;
			double angle = Math.Acos (Math.Min (1, sign * dot)), wa = 1 - t, wb = t;
			if (angle > 1e-4) {
				wa = Math.Sin ((1 - t) * angle) / Math.Sin (angle);
				wb = Math.Sin (t * angle) / Math.Sin (angle);
			}
			wb *= sign;
			return new Quaternion ((float)(wa * a.x + wb * b.x), (float)(wa * a.y + wb * b.y), (float)(wa * a.z + wb * b.z), (float)(wa * a.w + wb * b.w));
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion (a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			Vector3 axis = new Vector3 (q.x, q.y, q.z), t = Cross (axis, v) * 2;
			return v + t * q.w + Cross (axis, t);
		}

		static Vector3 Cross (Vector3 a, Vector3 b) { return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
	}

	// GUI rectangles count y from the top of the screen.
	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public override string ToString () { return string.Format ("({0:0.#}, {1:0.#}, {2:0.#}, {3:0.#})", x, y, width, height); }
	}

	public struct Ray {
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit {
		public Collider collider;
		public Vector3 point;
	}

	public static class Random {
		static System.Random generator = new System.Random ();

		public static int Range (int min, int max) { return generator.Next (min, max); }
	}
}
