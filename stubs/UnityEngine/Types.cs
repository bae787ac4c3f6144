// A stand-in for the Unity engine, not the engine: vectors, colours, sound, animation and UI, with no
// sound or drawing; each play and each trigger is counted for the host to show.
using System.Collections.Generic;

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

		public static Vector2 up => new Vector2(0, 1);
		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
		public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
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

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	}

	public struct Quaternion { }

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
	}

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public AudioClip clip;
		public int plays;

		/// <summary>
		/// Only counts the call; the clip is ignored and nothing sounds, unlike Unity, which plays
		/// it.
		/// </summary>
		public void PlayOneShot(AudioClip clip)
		{
			plays++;
		}
	}

	public class Animator : Component
	{
		public List<string> triggers = new List<string>();

		/// <summary>
		/// Only records the name; Unity sets a trigger parameter instead.
		/// </summary>
		public void SetTrigger(string name)
		{
			triggers.Add(name);
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Component
	{
		public bool enabled = true;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Text : Component
	{
		public bool enabled = true;
		public string text = "";
	}
}
