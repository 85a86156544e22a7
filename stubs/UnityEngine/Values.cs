// Stand-in for the Unity engine's value types and utilities (UnityEngine): vectors, Mathf, random numbers, colours, logging, enums, attributes, Material, ParticleSystem and the empty UnityEngine.UI namespace.
using System;

namespace UnityEngine
{
	/// <summary>
	/// This struct has no == or != operators, whereas Unity's Vector3 defines == as equal within a
	/// small tolerance.
	/// </summary>
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0f, 0f, 0f);

		public static Vector3 one => new Vector3(1f, 1f, 1f);

		public float magnitude => (float)Math.Sqrt(this.x * this.x + this.y * this.y + this.z * this.z);

		public Vector3 normalized => this.magnitude > 1E-05f ? this / this.magnitude : Vector3.zero;

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

		/// <summary>t is clamped to 0..1.</summary>
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Lerp(0f, 1f, t);

		/// <summary>Degrees between two directions; 0 when either is zero.</summary>
		public static float Angle(Vector3 a, Vector3 b)
		{
			float d = a.magnitude * b.magnitude;
			return d < 1E-10f ? 0f : (float)(Math.Acos(Math.Clamp((a.x * b.x + a.y * b.y + a.z * b.z) / d, -1f, 1f)) * 180.0 / Math.PI);
		}
	}

	public static class Mathf
	{
		/// <summary>t is clamped to 0..1.</summary>
		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
	}

	public static class Random
	{
		private static readonly System.Random random = new System.Random();

		/// <summary>max is excluded.</summary>
		public static int Range(int min, int max) => max > min ? random.Next(min, max) : min;

		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);

		public static float value => (float)random.NextDouble();
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = 1f;
		}

		public static Color green => new Color(0f, 1f, 0f);

		public static Color red => new Color(1f, 0f, 0f);

		public static Color gray => new Color(0.5f, 0.5f, 0.5f);
	}

	/// <summary>Logs to standard output.</summary>
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("[error] " + message);
		}
	}

	public enum KeyCode
	{
		A = 97
	}

	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver
	}

	public enum WrapMode
	{
		Default,
		Once,
		Loop
	}

	public enum AudioRolloffMode
	{
		Logarithmic,
		Linear
	}

	public class HideInInspector : Attribute
	{
	}

	public class SerializeField : Attribute
	{
	}

	public class Material : Object
	{
	}

	public class ParticleSystem : Component
	{
	}
}

namespace UnityEngine.UI
{
}
