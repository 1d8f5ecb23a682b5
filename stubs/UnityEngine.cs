// Stand-in for the Unity engine, which no registry serves and which is not rebuilt here. It holds
// only the members that src/ uses: real vector and quaternion math, an in-memory PlayerPrefs, and
// Debug and Gizmos that print to standard output in place of the editor and the renderer.
using System;
using System.Collections.Generic;

namespace UnityEngine{
	// Type-only classes that the declarations in src/ merely name.
	public class Object{}
	public class Texture : Object{}
	public class Texture2D : Texture{}
	public class Material : Object{}
	public class MonoBehaviour : Object{}
	public class GameObject : Object{}

	public struct Vector2{
		public float x;
		public float y;

		public Vector2(float x, float y){
			this.x = x;
			this.y = y;
		}

		public static Vector2 operator +(Vector2 a, Vector2 b){ return new Vector2(a.x + b.x, a.y + b.y); }
	}

	public struct Vector3{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z){
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero{ get{ return new Vector3(0, 0, 0); } }
		public static Vector3 up{ get{ return new Vector3(0, 1, 0); } }
		public static Vector3 forward{ get{ return new Vector3(0, 0, 1); } }

		public float magnitude{
			get{ return (float)Math.Sqrt(x * x + y * y + z * z); }
		}

		public static Vector3 operator +(Vector3 a, Vector3 b){ return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b){ return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a){ return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d){ return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a){ return a * d; }
		public static Vector3 operator /(Vector3 a, float d){ return new Vector3(a.x / d, a.y / d, a.z / d); }
	}

	public struct Quaternion{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w){
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity{ get{ return new Quaternion(0, 0, 0, 1); } }

		/// <summary>
		/// Turns +z onto forward and +y toward up, in the engine's left-handed axes (x right).
		/// </summary>
		public static Quaternion LookRotation(Vector3 forward, Vector3 up){
			Vector3 f = forward / forward.magnitude;
			Vector3 r = Cross(up, f);
			r = r / r.magnitude;
			Vector3 u = Cross(f, r);

			// Rotation matrix with columns r, u, f, turned into a quaternion.
			float trace = r.x + u.y + f.z;
			if(trace > 0){
				float s = (float)Math.Sqrt(trace + 1) * 2;
				return new Quaternion((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, s / 4);
			}
			if(r.x > u.y && r.x > f.z){
				float s = (float)Math.Sqrt(1 + r.x - u.y - f.z) * 2;
				return new Quaternion(s / 4, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
			}
			if(u.y > f.z){
				float s = (float)Math.Sqrt(1 + u.y - r.x - f.z) * 2;
				return new Quaternion((u.x + r.y) / s, s / 4, (f.y + u.z) / s, (f.x - r.z) / s);
			}
			float sz = (float)Math.Sqrt(1 + f.z - r.x - u.y) * 2;
			return new Quaternion((f.x + r.z) / sz, (f.y + u.z) / sz, sz / 4, (r.y - u.x) / sz);
		}

		/// <summary>
		/// Spherical interpolation along the shorter arc; t is clamped to [0, 1].
		/// </summary>
		public static Quaternion Slerp(Quaternion a, Quaternion b, float t){
			t = Mathf.Clamp(t, 0, 1);
			float cos = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			if(cos < 0){
				cos = -cos;
				b = new Quaternion(-b.x, -b.y, -b.z, -b.w);
			}
			float wa = 1 - t;
			float wb = t;
			if(cos < 0.9995f){
				double angle = Math.Acos(cos);
				double sin = Math.Sin(angle);
				wa = (float)(Math.Sin((1 - t) * angle) / sin);
				wb = (float)(Math.Sin(t * angle) / sin);
			}
			Quaternion q = new Quaternion(wa * a.x + wb * b.x, wa * a.y + wb * b.y, wa * a.z + wb * b.z, wa * a.w + wb * b.w);
			float len = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / len, q.y / len, q.z / len, q.w / len);
		}

		private static Vector3 Cross(Vector3 a, Vector3 b){
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}
	}

	public static class Mathf{
		public static float Min(float a, float b){ return a < b ? a : b; }
		public static float Max(float a, float b){ return a > b ? a : b; }
		public static float Abs(float f){ return Math.Abs(f); }
		public static float Sqrt(float f){ return (float)Math.Sqrt(f); }
		public static float Floor(float f){ return (float)Math.Floor(f); }

		public static float Clamp(float value, float min, float max){
			if(value < min) return min;
			if(value > max) return max;
			return value;
		}

		// t is clamped to [0, 1], as ValueKeyInterpolator relies on.
		public static float Lerp(float a, float b, float t){
			return a + (b - a) * Clamp(t, 0, 1);
		}
	}

	public struct Color{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a){
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color yellow{ get{ return new Color(1, 0.92f, 0.016f, 1); } }
	}

	public static class Gizmos{
		public static Color color;

		// Stands in for the renderer: one line for each cube drawn.
		public static void DrawWireCube(Vector3 center, Vector3 size){
			Console.WriteLine("WireCube color (" + color.r + ", " + color.g + ", " + color.b + ", " + color.a + ") center (" +
				center.x + ", " + center.y + ", " + center.z + ") size (" + size.x + ", " + size.y + ", " + size.z + ")");
		}
	}

	public class Transform{
		public Vector3 position = Vector3.zero;
		public Quaternion rotation = Quaternion.identity;
	}

	public class Camera{
		public Transform transform = new Transform();
	}

	public static class PlayerPrefs{
		private static Dictionary<string, string> _Strings = new Dictionary<string, string>();

		public static void SetString(string key, string value){ _Strings[key] = value; }

		public static string GetString(string key){
			string value;
			return _Strings.TryGetValue(key, out value) ? value : "";
		}

		public static bool HasKey(string key){ return _Strings.ContainsKey(key); }
	}

	public static class Debug{
		public static void Log(object message){ Console.WriteLine(message); }
	}
}
