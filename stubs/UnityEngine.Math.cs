// Stand-in for the Unity engine (UnityEngine): vectors, colours, rectangles, Mathf and Random, only as far as
// the project's code calls them.
using System;
using System.Linq;

namespace UnityEngine {
	public struct Vector2 {
		public float x;
		public float y;
		
		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}
		
		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public static Vector2 operator /(Vector2 a, float d) { return new Vector2(a.x / d, a.y / d); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0f); }
	}
	
	public struct Vector3 {
		public float x;
		public float y;
		public float z;
		
		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
		
		public Vector3(float x, float y) : this(x, y, 0f) {
		}
		
		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
		public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }
		
		public static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}
	
	public struct Color {
		public float r;
		public float g;
		public float b;
		public float a;
		
		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
		
		public Color(float r, float g, float b) : this(r, g, b, 1f) {
		}
		
		public static Color red { get { return new Color(1f, 0f, 0f); } }
		public static Color white { get { return new Color(1f, 1f, 1f); } }
		public static Color black { get { return new Color(0f, 0f, 0f); } }
	}
	
	public struct Rect {
		public float x;
		public float y;
		public float width;
		public float height;
		
		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
		
		public Vector2 size { get { return new Vector2(width, height); } }
	}
	
	public static class Mathf {
		/// <summary>
		/// With no values, Unity returns 0, while Linq's Max and Min here throw.
		/// </summary>
		public static int Max(params int[] values) { return values.Max(); }
		public static int Min(params int[] values) { return values.Min(); }
		public static float Max(float a, float b) { return Math.Max(a, b); }
		public static float Min(float a, float b) { return Math.Min(a, b); }
		public static int Abs(int value) { return Math.Abs(value); }
		public static float Abs(float f) { return Math.Abs(f); }
		public static int RoundToInt(float f) { return (int)Math.Round(f); }
		/// <summary>
		/// Unity also clamps the result to 0..length against rounding; this stub does not.
		/// </summary>
		public static float Repeat(float t, float length) { return t - (float)Math.Floor(t / length) * length; }
	}
	
	public static class Random {
		private static System.Random random = new System.Random();
		
		public static void InitState(int seed) {
			random = new System.Random(seed);
		}
		
		// min inclusive, max exclusive
		public static int Range(int min, int max) {
			// System.Random gives other numbers than Unity's generator for the same seed, so a
			// seeded run does not repeat Unity's sequence.
			return max > min ? random.Next(min, max) : min;
		}
	}
}
