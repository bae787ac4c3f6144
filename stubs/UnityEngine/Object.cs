// A stand-in for the Unity engine, not the engine: scene objects, components and scripts,
// only as far as the game's scripts and the example use them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// A destroyed object compares equal to null, while its fields still read.
		public static bool operator ==(Object a, Object b) => ReferenceEquals(Live(a), Live(b));
		public static bool operator !=(Object a, Object b) => !(a == b);
		static Object Live(Object o) => o is null || o.destroyed ? null : o;

		// Removed at the end of the frame, or t seconds later.
		public static void Destroy(GameObject obj, float t = 0)
		{
			Application.After(t, obj.Remove);
		}

		// Copies the original with its components and their field values into the scene.
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			var copy = new GameObject(original.name + "(Clone)") { tag = original.tag, layer = original.layer };
			copy.components.Clear();
			foreach (var c in original.components)
			{
				var clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static T[] FindObjectsOfType<T>() =>
			GameObject.scene.Concat<Object>(GameObject.scene.SelectMany(g => g.components)).OfType<T>().ToArray();
	}

	public class GameObject : Object
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public int layer;

		// Joins the running scene.
		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			scene.Add(this);
		}

		// A prefab is kept out of the scene: it never runs, and Instantiate copies it in.
		public static GameObject Prefab(string name)
		{
			var prefab = new GameObject(name);
			scene.Remove(prefab);
			return prefab;
		}

		public Transform transform => GetComponent<Transform>();

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() => GetComponents<T>().FirstOrDefault();
		public T[] GetComponents<T>() => components.OfType<T>().ToArray();

		public static GameObject Find(string name) => scene.Find(g => g.name == name);
		public static GameObject FindWithTag(string tag) => scene.Find(g => g.tag == tag);
		public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);

		// Calls the method by name on every script of this object.
		public void SendMessage(string method, object value = null)
		{
			foreach (var script in GetComponents<MonoBehaviour>())
				script.Call(method, value);
		}

		internal void Remove()
		{
			destroyed = true;
			components.ForEach(c => c.destroyed = true);
			scene.Remove(this);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public T[] GetComponents<T>() => gameObject.GetComponents<T>();
	}

	public class Transform : Component
	{
		Vector3 at;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation;
		public Vector3 up => new Vector3(0, 1, 0);

		// A destroyed object's place can't be read, as in Unity.
		public Vector3 position
		{
			get => destroyed ? throw new MissingReferenceException(gameObject.name + " has been destroyed") : at;
			set => at = value;
		}

		public void Translate(float x, float y, float z)
		{
			position += new Vector3(x, y, z);
		}
	}

	public class MissingReferenceException : Exception
	{
		public MissingReferenceException(string message) : base(message) { }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		// Scripts are called by name, private methods too.
		internal void Call(string method, object value = null)
		{
			GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				?.Invoke(this, value == null ? null : new[] { value });
		}

		public void Invoke(string method, float time)
		{
			Application.After(time, () => { if (this != null) Call(method); });
		}
	}
}
