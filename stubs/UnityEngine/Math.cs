// Stand-in for the Unity engine (not Unity's code): vectors, rotations, colours and the maths
// helpers, with Unity's left-handed axes (x right, y up, z forward) and its Z-X-Y Euler order.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }

		public float sqrMagnitude { get { return x * x + y * y + z * z; } }
		public float magnitude { get { return (float)Math.Sqrt(sqrMagnitude); } }
		public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this / m : zero; } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return a * d; }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

		/// <summary>
		/// Unlike Unity's Vector3.Lerp, which clamps t to 0..1, this stub does not clamp, so t = 2
		/// from (0,0,0) to (1,0,0) gives (2,0,0).
		/// </summary>
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b - a) * t; }
		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }

		public static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		static Quaternion Axis(float angle, float ax, float ay, float az)
		{
			double half = angle * Math.PI / 360.0;
			float s = (float)Math.Sin(half);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
		}

		// Unity turns about z, then x, then y.
		public static Quaternion Euler(float x, float y, float z)
		{
			return Axis(y, 0, 1, 0) * Axis(x, 1, 0, 0) * Axis(z, 0, 0, 1);
		}

		public static Quaternion Euler(Vector3 euler) { return Euler(euler.x, euler.y, euler.z); }

		public Vector3 eulerAngles
		{
			get
			{
				float m12 = 2 * (y * z - w * x);
				double ex, ey, ez;
				if (Math.Abs(m12) < 0.99999f)
				{
					ex = Math.Asin(-m12);
					ey = Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
					ez = Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				}
				else
				{
					ex = m12 < 0 ? Math.PI / 2 : -Math.PI / 2;
					ey = Math.Atan2(-2 * (x * z - w * y), 1 - 2 * (y * y + z * z));
					ez = 0;
				}
				return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
			}
		}

		static float Degrees(double radians)
		{
			float d = (float)(radians * 180.0 / Math.PI) % 360f;
			return d < 0 ? d + 360f : d;
		}

		public static Quaternion LookRotation(Vector3 forward)
		{
			Vector3 f = forward.normalized;
			Vector3 r = Vector3.Cross(Vector3.up, f);
			r = r.sqrMagnitude < 1e-10f ? new Vector3(1, 0, 0) : r.normalized;
			Vector3 u = Vector3.Cross(f, r);
			float trace = r.x + u.y + f.z;
			if (trace > 0)
			{
				float s = (float)Math.Sqrt(trace + 1) * 2;
				return new Quaternion((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, s / 4);
			}
			if (r.x > u.y && r.x > f.z)
			{
				float s = (float)Math.Sqrt(1 + r.x - u.y - f.z) * 2;
				return new Quaternion(s / 4, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
			}
			if (u.y > f.z)
			{
				float s = (float)Math.Sqrt(1 + u.y - r.x - f.z) * 2;
				return new Quaternion((u.x + r.y) / s, s / 4, (f.y + u.z) / s, (f.x - r.z) / s);
			}
			float t = (float)Math.Sqrt(1 + f.z - r.x - u.y) * 2;
			return new Quaternion((f.x + r.z) / t, (f.y + u.z) / t, t / 4, (r.y - u.x) / t);
		}

		public static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			t = Math.Max(0f, Math.Min(1f, t));
			float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			if (dot < 0) { dot = -dot; b = new Quaternion(-b.x, -b.y, -b.z, -b.w); }
			float ka = 1 - t, kb = t;
			if (dot < 0.9995f)
			{
				double angle = Math.Acos(dot), sin = Math.Sin(angle);
				ka = (float)(Math.Sin((1 - t) * angle) / sin);
				kb = (float)(Math.Sin(t * angle) / sin);
			}
			var q = new Quaternion(a.x * ka + b.x * kb, a.y * ka + b.y * kb, a.z * ka + b.z * kb, a.w * ka + b.w * kb);
			float n = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			var u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(u, v) * 2;
			return v + t * q.w + Vector3.Cross(u, t);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color white { get { return new Color(1, 1, 1, 1); } }

		/// <summary>
		/// Unity's Color.Lerp clamps t to 0..1, but this stub does not, so a t outside that range
		/// overshoots every channel, alpha included.
		/// </summary>
		public static Color Lerp(Color from, Color to, float t)
		{
			return new Color(from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t, from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
		}
	}

	public static class Mathf
	{
		public static float Floor(float f) { return (float)Math.Floor(f); }
		public static int FloorToInt(float f) { return (int)Math.Floor(f); }
		public static int CeilToInt(float f) { return (int)Math.Ceiling(f); }
		public static float Abs(float f) { return Math.Abs(f); }
	}

	public static class Random
	{
		static System.Random source = new System.Random();

		public static int seed { set { source = new System.Random(value); } }

		/// <summary>
		/// NextDouble never returns 1, so this stub gives values in [0, 1), while Unity's
		/// Random.value can also return 1.
		/// </summary>
		public static float value { get { return (float)source.NextDouble(); } }

		/// <summary>From min up to, but not including, max.</summary>
		public static int Range(int min, int max) { return max > min ? source.Next(min, max) : min; }

		public static Vector3 insideUnitSphere
		{
			get
			{
				Vector3 v;
				do v = new Vector3(value * 2 - 1, value * 2 - 1, value * 2 - 1); while (v.sqrMagnitude > 1);
				return v;
			}
		}
	}
}
