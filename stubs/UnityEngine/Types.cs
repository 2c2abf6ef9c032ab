// Stand-in for the Unity 4 engine (UnityEngine), part 3: values, GUI textures and texts, assets,
// the camera and ray casts. The camera is orthographic and looks along +z; colliders are boxes.
// Only the members the game's scripts and the console host use, written from their callers.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public void Normalize()
		{
			float length = (float)Math.Sqrt(x * x + y * y);
			if (length > 1e-5f) { x /= length; y /= length; }
			else x = y = 0;
		}

		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

		public static float Distance(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public Vector2 center { get { return new Vector2(x + width / 2, y + height / 2); } }
		public bool Contains(Vector2 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
		public override string ToString() { return "(" + x.ToString("0.#") + ", " + y.ToString("0.#") + ", " + width.ToString("0.#") + "x" + height.ToString("0.#") + ")"; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object { }
	public class Animator : Behaviour { }

	public class AudioSource : Behaviour
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
	}

	/// <summary>A 2D image on the screen, placed by its transform's position as a fraction of the screen.</summary>
	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

		public Rect GetScreenRect()
		{
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
	}

	public enum FontStyle { Normal, Bold }
	public enum TextAnchor { MiddleRight = 5 }

	public class GUIStyle
	{
		public FontStyle fontStyle;
		public int fontSize;
	}

	public class GUISkin
	{
		public GUIStyle label = new GUIStyle();
	}

	public static class GUI
	{
		/// <summary>The labels drawn in the last frame's OnGUI.</summary>
		public static readonly List<string> labels = new List<string>();

		public static void Label(Rect position, string text, GUIStyle style) { labels.Add(text); }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public class BoxCollider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Camera : Behaviour
	{
		/// <summary>Half the height of the view in world units.</summary>
		public float orthographicSize = 5;

		public static Camera main
		{
			get
			{
				GameObject g = GameObject.FindWithTag("MainCamera");
				return g == null ? null : g.GetComponent<Camera>();
			}
		}

		float Unit() { return 2 * orthographicSize / Screen.height; }

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 eye = transform.position;
			Vector3 origin = new Vector3(eye.x + (position.x - Screen.width / 2f) * Unit(), eye.y + (position.y - Screen.height / 2f) * Unit(), eye.z);
			return new Ray(origin, new Vector3(0, 0, 1));
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 eye = transform.position;
			return new Vector3((position.x - eye.x) / Unit() + Screen.width / 2f, (position.y - eye.y) / Unit() + Screen.height / 2f, position.z - eye.z);
		}
	}

	public static class Physics
	{
		/// <summary>The nearest box on an active object that the ray, looking along +z, passes through.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (GameObject g in Engine.objects)
			{
				BoxCollider box = g.GetComponent<BoxCollider>();
				Vector3 c = g.transform.position;
				if (box == null || !g.activeInHierarchy || c.z < ray.origin.z || c.z >= nearest) continue;
				if (Math.Abs(ray.origin.x - c.x) <= box.size.x / 2 && Math.Abs(ray.origin.y - c.y) <= box.size.y / 2)
				{
					nearest = c.z;
					hitInfo.transform = g.transform;
				}
			}
			return hitInfo.transform != null;
		}
	}
}
