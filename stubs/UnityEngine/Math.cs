// Engine stand-in (Unity is not served by any registry): the vector, rotation and number helpers
// that the game's scripts call, written from their callers.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y) { this.x = x; this.y = y; }

		public static Vector2 operator * (Vector2 a, float d) { return new Vector2 (a.x * d, a.y * d); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0f); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 forward { get { return new Vector3 (0f, 0f, 1f); } }
		public static Vector3 up { get { return new Vector3 (0f, 1f, 0f); } }
		public static Vector3 right { get { return new Vector3 (1f, 0f, 0f); } }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3 (-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		public override string ToString () { return string.Format ("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	/// <summary>
	/// A unit rotation. Euler angles are in degrees and apply about z, then x, then y, as the
	/// engine's do.
	/// </summary>
	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion (0f, 0f, 0f, 1f); } }

		public static Quaternion Euler (float x, float y, float z)
		{
			return Axis (0f, 1f, 0f, y) * Axis (1f, 0f, 0f, x) * Axis (0f, 0f, 1f, z);
		}

		public static Quaternion Euler (Vector3 euler) { return Euler (euler.x, euler.y, euler.z); }

		static Quaternion Axis (float ax, float ay, float az, float degrees)
		{
			double half = degrees * Math.PI / 360.0, s = Math.Sin (half);
			return new Quaternion ((float)(ax * s), (float)(ay * s), (float)(az * s), (float)Math.Cos (half));
		}

		public static Quaternion Inverse (Quaternion q) { return new Quaternion (-q.x, -q.y, -q.z, q.w); }

		public Vector3 eulerAngles {
			get {
				double sx = Math.Max (-1.0, Math.Min (1.0, 2.0 * (w * x - y * z)));
				double ex = Math.Asin (sx);
				double ey = Math.Atan2 (2.0 * (w * y + x * z), 1.0 - 2.0 * (x * x + y * y));
				double ez = Math.Atan2 (2.0 * (w * z + x * y), 1.0 - 2.0 * (x * x + z * z));
				return new Vector3 (Degrees (ex), Degrees (ey), Degrees (ez));
			}
		}

		static float Degrees (double radians)
		{
			double d = Math.Round (radians * 180.0 / Math.PI, 4) % 360.0;
			return (float)(d < 0 ? d + 360.0 : d);
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion (v.x, v.y, v.z, 0f) * Inverse (q);
			return new Vector3 (r.x, r.y, r.z);
		}
	}

	/// <summary>Nothing is drawn, so a rectangle keeps nothing.</summary>
	public struct Rect
	{
		public Rect (float x, float y, float width, float height) { }
	}

	/// <summary>Only named by MaterialMeshes; no member of it is called.</summary>
	public struct Matrix4x4
	{
	}

	public static class Mathf
	{
		public static float Clamp (float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}

		/// <summary>
		/// Only the int overload exists here; Unity's Mathf also has Max for floats and for several
		/// values.
		/// </summary>
		public static int Max (int a, int b)
		{
			return a > b ? a : b;
		}

		/// <summary>
		/// Eases current toward target like a critically damped spring that settles in about
		/// smoothTime seconds, over this step's Time.deltaTime.
		/// </summary>
		public static float SmoothDamp (float current, float target, ref float currentVelocity, float smoothTime)
		{
			float dt = Time.deltaTime;
			float omega = 2f / Math.Max (0.0001f, smoothTime);
			float k = omega * dt;
			float decay = 1f / (1f + k + 0.48f * k * k + 0.235f * k * k * k);
			float change = current - target;
			float temp = (currentVelocity + omega * change) * dt;
			currentVelocity = (currentVelocity - omega * temp) * decay;
			float output = target + (change + temp) * decay;
			if ((target > current) == (output > target)) {
				currentVelocity = 0f;
				return target;
			}
			return output;
		}
	}

	/// <summary>
	/// Unlike Unity, whose float Range includes max, the float Range here never quite reaches max,
	/// since NextDouble stays below 1.
	/// </summary>
	public static class Random
	{
		static readonly System.Random source = new System.Random ();

		/// <summary>min inclusive, max exclusive.</summary>
		public static int Range (int min, int max) { return max > min ? source.Next (min, max) : min; }

		/// <summary>Anywhere from min to max, either way round.</summary>
		public static float Range (float min, float max) { return min + (max - min) * (float)source.NextDouble (); }

		public static Vector2 insideUnitCircle {
			get {
				double angle = source.NextDouble () * 2.0 * Math.PI, radius = Math.Sqrt (source.NextDouble ());
				return new Vector2 ((float)(radius * Math.Cos (angle)), (float)(radius * Math.Sin (angle)));
			}
		}
	}
}
