// Stand-in for the Unity engine (not rebuilt here): its math types, with Unity's conventions
// (degrees, left-handed, forward +Z, Euler angles applied Z then X then Y).
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public override string ToString() => $"({x:0.00}, {y:0.00})";
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero => new Vector3(0, 0, 0);
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
		public Vector3 normalized => magnitude > 1e-5f ? this / magnitude : zero;

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

		internal static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
		internal static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

		// Turns current towards target by at most maxRadiansDelta, and its length towards target's by at most maxMagnitudeDelta.
		public static Vector3 RotateTowards(Vector3 current, Vector3 target, float maxRadiansDelta, float maxMagnitudeDelta)
		{
			Vector3 a = current.normalized, b = target.normalized;
			var angle = (float)Math.Acos(Math.Clamp(Dot(a, b), -1f, 1f));
			var direction = angle <= maxRadiansDelta ? b : (a * (float)Math.Sin(angle - maxRadiansDelta) + b * (float)Math.Sin(maxRadiansDelta)) / (float)Math.Sin(angle);
			return direction * (current.magnitude + Math.Clamp(target.magnitude - current.magnitude, -maxMagnitudeDelta, maxMagnitudeDelta));
		}

		public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			var u = new Vector3(q.x, q.y, q.z);
			var t = Vector3.Cross(u, v) * 2;
			return v + t * q.w + Vector3.Cross(u, t);
		}

		static Quaternion Axis(float degrees, float x, float y, float z)
		{
			var half = degrees * Math.PI / 360;
			var s = (float)Math.Sin(half);
			return new Quaternion(x * s, y * s, z * s, (float)Math.Cos(half));
		}

		public static Quaternion Euler(float x, float y, float z) => Axis(y, 0, 1, 0) * Axis(x, 1, 0, 0) * Axis(z, 0, 0, 1);

		// The rotation whose forward is the given direction, with no roll.
		public static Quaternion LookRotation(Vector3 forward) =>
			Euler(Degrees(Math.Atan2(-forward.y, Math.Sqrt(forward.x * forward.x + forward.z * forward.z))), Degrees(Math.Atan2(forward.x, forward.z)), 0);

		static float Degrees(double radians) => (float)((radians * 180 / Math.PI % 360 + 360) % 360);

		public Vector3 eulerAngles
		{
			get => new Vector3(
				Degrees(Math.Asin(Math.Clamp(-2 * (y * z - w * x), -1, 1))),
				Degrees(Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y))),
				Degrees(Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z))));
			set => this = Euler(value.x, value.y, value.z);
		}
	}

	// The stand-in keeps the part of the matrix that maps GUI space onto the screen's plane.
	public struct Matrix4x4
	{
		public float m00, m01, m03, m10, m11, m13;

		/// <summary>
		/// Unity's TRS builds all sixteen entries, but this stub keeps only the x and y of pos and
		/// of the rotated, scaled x and y axes, so s.z and pos.z have no effect here.
		/// </summary>
		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
		{
			Vector3 a = q * new Vector3(s.x, 0, 0), b = q * new Vector3(0, s.y, 0);
			return new Matrix4x4 { m00 = a.x, m10 = a.y, m01 = b.x, m11 = b.y, m03 = pos.x, m13 = pos.y };
		}

		public static Matrix4x4 Scale(Vector3 s) => TRS(Vector3.zero, Quaternion.identity, s);

		// The point that this matrix maps onto p.
		internal Vector2 Inverse(Vector2 p)
		{
			float d = m00 * m11 - m01 * m10, x = p.x - m03, y = p.y - m13;
			return new Vector2((m11 * x - m01 * y) / d, (m00 * y - m10 * x) / d);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;

		public override string ToString() => $"({x:0.#}, {y:0.#}, {width:0.#}, {height:0.#})";
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color red => new Color(1, 0, 0, 1);
	}

	public static class Mathf
	{
		public static float Round(float f) => (float)Math.Round(f);
	}
}
