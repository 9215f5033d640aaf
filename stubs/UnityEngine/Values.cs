// A stand-in for the Unity engine: its value types and maths, as the scripts in src/ call them.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero => new Vector2(0f, 0f);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Mathf.Clamp(t, 0f, 1f);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public static Quaternion identity => new Quaternion { w = 1f };
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color Lerp(Color a, Color b, float t)
		{
			t = Mathf.Clamp(t, 0f, 1f);
			return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max) => Math.Min(Math.Max(value, min), max);

		public static float Max(float a, float b) => Math.Max(a, b);

		/// <summary>Goes up from 0 to length and back down, over and over, as t grows.</summary>
		public static float PingPong(float t, float length)
		{
			// For a negative t, C#'s % keeps the sign, so this stub gives -0.25 for
			// PingPong(-0.25, 1), where Unity first wraps t with Repeat and gives 0.25.
			float r = t % (2f * length);
			return length - Math.Abs(r - length);
		}
	}

	public enum HideFlags
	{
		None,
		HideAndDontSave
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public Vector2 position;

		public TouchPhase phase;

		public Touch(float x, float y, TouchPhase phase)
		{
			this.position = new Vector2(x, y);
			this.phase = phase;
		}
	}

	public class ExecuteInEditMode : Attribute
	{
	}
}
