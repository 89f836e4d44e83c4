// Stand-in for the Unity engine's value types and math helpers that the game's scripts call.
using System;

namespace UnityEngine {

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator *(Vector3 a, float d) {
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		// t is clamped to [0, 1].
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
			t = Math.Clamp(t, 0f, 1f);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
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

		public static Color red {
			get { return new Color(1, 0, 0, 1); }
		}

		public static Color white {
			get { return new Color(1, 1, 1, 1); }
		}
	}

	public static class Mathf {
		public static float Abs(float f) {
			return Math.Abs(f);
		}

		// Halves round to the even number, as the engine does.
		public static int RoundToInt(float f) {
			return (int)Math.Round(f);
		}
	}

	public struct LayerMask {
		// The engine's built-in layers, and the "Player" layer that the game adds as layer 8.
		private static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "Player" };

		// An unnamed layer gives "".
		public static string LayerToName(int layer) {
			return layer >= 0 && layer < names.Length ? names[layer] : "";
		}

		// An unknown name gives -1.
		public static int NameToLayer(string layerName) {
			return Array.IndexOf(names, layerName);
		}
	}
}
