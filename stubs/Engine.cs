// A stand-in for the Unity engine (UnityEngine), which is not rebuilt here: objects, components,
// transforms, coroutines, audio sources, asset bundles and the frame loop, plain and in memory,
// only as far as the project's code calls them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
	/// <summary>
	/// 143: Copies only the object's own components, each a shallow member-wise copy moved onto the
	/// new object, and ignores the rotation; Unity also clones the child hierarchy and applies the
	/// rotation.
	/// </summary>
	public class Object
	{
		bool destroyed;
		public virtual string name { get; set; }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ((object)a == null || a.destroyed), bNull = ((object)b == null || b.destroyed);
			if (aNull || bNull)
				return aNull && bNull;
			return (object)a == (object)b;
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			foreach (Component c in source.components)
			{
				if (c is Transform)
					continue;
				Component fresh = (Component)c.MemberwiseClone();
				fresh.gameObject = copy;
				copy.components.Add(fresh);
			}
			copy.transform.position = position;
			return copy;
		}

		public static void Destroy(Object obj, float t)
		{
			Frame.dueDestroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		public static void DestroyImmediate(Object obj)
		{
			if (obj == null)
				return;
			obj.destroyed = true;
			obj.OnDestroy();
		}

		internal virtual void OnDestroy()
		{
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			AddComponent(typeof(Transform));
		}

		public Transform transform
		{
			get { return (Transform)components[0]; }
		}

		public Component AddComponent(Type componentType)
		{
			Component c = (Component)Activator.CreateInstance(componentType);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c) && c != null)
					return c;
			return null;
		}

		public Component[] GetComponentsInChildren(Type type)
		{
			List<Component> found = new List<Component>();
			foreach (Component c in components)
				if (type.IsInstanceOfType(c))
					found.Add(c);
			foreach (Transform child in transform)
				found.AddRange(child.gameObject.GetComponentsInChildren(type));
			return found.ToArray();
		}

		public void SendMessage(string methodName, object value)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
			{
				MethodInfo m = c is MonoBehaviour ? c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) : null;
				if (m == null)
					continue;
				m.Invoke(c, m.GetParameters().Length == 0 ? null : new object[] { value });
				received = true;
			}
			if (!received)
				Console.Error.WriteLine("SendMessage " + methodName + " has no receiver!");
		}

		internal override void OnDestroy()
		{
			foreach (Transform child in transform)
				DestroyImmediate(child.gameObject);
			transform.parent = null;
			foreach (Component c in components)
				DestroyImmediate(c);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public override string name
		{
			get { return gameObject.name; }
		}
	}

	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		List<Transform> children = new List<Transform>();
		Vector3 local;

		public Vector3 localPosition
		{
			get { return local; }
			set { local = value; }
		}

		public Vector3 position
		{
			// World position is the parents' positions plus the local offset, with no rotation or
			// scale, unlike Unity, where the parent's rotation and scale also apply.
			get { return parentTransform == null ? local : parentTransform.position + local; }
			set { local = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
				position = world;
			}
		}

		public IEnumerator GetEnumerator()
		{
			return children.ToArray().GetEnumerator();
		}
	}

	public class MonoBehaviour : Component
	{
		/// <summary>
		/// Every yield waits one Frame.Step, whatever it yields, unlike Unity, which honours yield
		/// instructions such as WaitForSeconds.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				Frame.coroutines.Add(new KeyValuePair<MonoBehaviour, IEnumerator>(this, routine));
		}
	}

	/// <summary>
	/// The stand-in's own frame loop; Unity has none to call. The host calls Step once a frame.
	/// </summary>
	public static class Frame
	{
		internal static List<KeyValuePair<MonoBehaviour, IEnumerator>> coroutines = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();
		internal static List<KeyValuePair<Object, float>> dueDestroys = new List<KeyValuePair<Object, float>>();

		public static void Step(float seconds)
		{
			Time.deltaTime = seconds;
			Time.time += seconds;
			foreach (var co in coroutines.ToArray())
				if (co.Key == null || !co.Value.MoveNext())
					coroutines.Remove(co);
			foreach (var due in dueDestroys.ToArray())
			{
				if (due.Value > Time.time)
					continue;
				dueDestroys.Remove(due);
				Object.DestroyImmediate(due.Key);
			}
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool mute;
		public float volume = 1f;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			// Playing never ends by itself here, unlike Unity, where isPlaying turns false when an
			// unlooped clip ends.
			isPlaying = clip != null;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class Texture : Object
	{
		public int width;
		public int height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	public class AssetBundle : Object
	{
		Object[] assets;

		public AssetBundle(params Object[] assets)
		{
			this.assets = assets;
		}

		public Object Load(string name)
		{
			foreach (Object asset in assets)
				if (asset.name == name)
					return asset;
			return null;
		}
	}

	public static class Screen
	{
		public static int width = 1024;
		public static int height = 768;
	}

	public static class SystemInfo
	{
		public static string deviceUniqueIdentifier
		{
			get { return Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName + "|" + Environment.UserName))).ToLowerInvariant(); }
		}
	}

	public static class Application
	{
		/// <summary>
		/// A writable field here, unlike Unity's read-only property, so the host and tests can
		/// point it at another folder.
		/// </summary>
		public static string persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "Global");
	}

	public class WWW
	{
	}

	public struct Color
	{
	}
}
