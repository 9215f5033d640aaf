// A stand-in for the Unity engine, which is not rebuilt here: objects, components and the frame
// loop, only as far as the scripts in src/ and a host (example/, tests/) call them.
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

		/// <summary>False for null and once destroyed.</summary>
		public static implicit operator bool(Object o) => o != null && !o.destroyed;

		public static void Destroy(Object obj) => Object.Destroy(obj, 0f);

		/// <summary>Destroyed at the end of the frame once that much game time has passed.</summary>
		public static void Destroy(Object obj, float t) => Engine.due[obj] = Time.time + t;

		public static void DestroyImmediate(Object obj) => Engine.Kill(obj);

		public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject from = (GameObject)original;
			GameObject copy = new GameObject(from.name + "(Clone)");
			copy.transform.position = position;
			copy.transform.localScale = from.transform.localScale;
			foreach (Component c in from.components)
				copy.Attach((Component)c.MemberwiseClone());
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();

		internal bool kept;

		private bool on = true;

		public HideFlags hideFlags;

		public Transform transform;

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			this.transform = new Transform { gameObject = this };
			Engine.objects.Add(this);
			foreach (Type type in components)
				this.AddComponent(type);
		}

		/// <summary>Going inactive sends OnDisable; only active objects get Start and Update.</summary>
		public bool active
		{
			get => this.on;
			set
			{
				bool was = this.on;
				this.on = value;
				if (was && !value)
					Engine.Send(this, "OnDisable");
			}
		}

		public GameObject gameObject => this;

		public GUIText guiText => (GUIText)this.GetComponent(typeof(GUIText));

		public GUITexture guiTexture => (GUITexture)this.GetComponent(typeof(GUITexture));

		public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);

		public Component GetComponent(Type type) => this.components.Find(type.IsInstanceOfType);

		public Component GetComponent(string type) => this.components.Find(c => c.GetType().Name == type);

		/// <summary>Adds the component class of that name, from the loaded assemblies.</summary>
		public Component AddComponent(string className) => this.AddComponent(AppDomain.CurrentDomain.GetAssemblies()
			.Select(a => a.GetType(className)).First(t => t != null && t.IsSubclassOf(typeof(Component))));

		public T AddComponent<T>() where T : Component => (T)this.AddComponent(typeof(T));

		private Component AddComponent(Type type) => this.Attach((Component)Activator.CreateInstance(type));

		internal Component Attach(Component c)
		{
			c.gameObject = this;
			c.started = false;
			this.components.Add(c);
			Engine.components.Add(c);
			Engine.Send(c, "Awake");
			return c;
		}

		/// <summary>Sets this object and every object whose transform's parent it is.</summary>
		public void SetActiveRecursively(bool state)
		{
			this.active = state;
			foreach (GameObject o in Engine.objects.ToArray())
				if (o.transform.parent == this.transform)
					o.SetActiveRecursively(state);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		internal bool started;

		public Transform transform => this.gameObject.transform;

		public Component GetComponent(Type type) => this.gameObject.GetComponent(type);

		public Component GetComponent(string type) => this.gameObject.GetComponent(type);

		public GUITexture guiTexture => this.gameObject.guiTexture;

		public Renderer renderer => (Renderer)this.GetComponent(typeof(Renderer));

		public Collider collider => (Collider)this.GetComponent(typeof(Collider));

		public AudioSource audio => (AudioSource)this.GetComponent(typeof(AudioSource));
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		/// <summary>The unit direction the object faces.</summary>
		public Vector3 forward = new Vector3(0f, 0f, 1f);

		/// <summary>Set by the host to build a hierarchy, for SetActiveRecursively.</summary>
		public Transform parent;

		public void LookAt(Transform target)
		{
			float x = target.position.x - this.position.x, y = target.position.y - this.position.y, z = target.position.z - this.position.z;
			float length = MathF.Sqrt(x * x + y * y + z * z);
			if (length > 0f)
				this.forward = new Vector3(x / length, y / length, z / length);
		}
	}

	/// <summary>
	/// The host's side: the world's objects, one frame, and starting again from an empty world.
	/// </summary>
	public static class Engine
	{
		/// <summary>A frame lasts this much real time.</summary>
		public const float FrameTime = 1f / 60f;

		public static List<GameObject> objects = new List<GameObject>();

		internal static List<Component> components = new List<Component>();

		internal static Dictionary<Object, float> due = new Dictionary<Object, float>();

		/// <summary>
		/// Start once before the first Update, then Update, on the components of active objects in the
		/// order they were added; then the destroys that are due and a requested level load.
		/// </summary>
		public static void Frame()
		{
			Time.deltaTime = Engine.FrameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.realtimeSinceStartup += Engine.FrameTime;
			foreach (Component c in Engine.Live())
				if (!c.started)
				{
					c.started = true;
					Engine.Send(c, "Start");
				}
			foreach (Component c in Engine.Live())
				if (c.started)
					Engine.Send(c, "Update");
			foreach (KeyValuePair<Object, float> d in Engine.due.ToArray())
				if (d.Value <= Time.time)
					Engine.Kill(d.Key);
			if (Application.next != null)
			{
				foreach (GameObject o in Engine.objects.ToArray())
					if (!o.kept)
						Engine.Kill(o);
				Application.loadedLevelName = Application.next;
				Application.next = null;
			}
			Input.touches.Clear();
			Input.keys.Clear();
		}

		public static void Reset()
		{
			Engine.objects.Clear();
			Engine.components.Clear();
			Engine.due.Clear();
			Time.time = Time.deltaTime = Time.realtimeSinceStartup = 0f;
			Time.timeScale = 1f;
			Input.touches.Clear();
			Input.keys.Clear();
			Screen.width = 800;
			Screen.height = 480;
			Application.loadedLevelName = "";
			Application.next = null;
			Application.quit = false;
			PlayerPrefs.values = null;
		}

		private static IEnumerable<Component> Live() => Engine.components.ToArray().Where(c => c && c.gameObject.active);

		internal static void Kill(Object o)
		{
			Engine.due.Remove(o);
			if (!o)
				return;
			if (o is GameObject g)
			{
				if (g.active)
					Engine.Send(g, "OnDisable");
				foreach (Component c in g.components.ToArray())
					Engine.Kill(c);
				Engine.objects.Remove(g);
			}
			else if (o is Component c)
			{
				c.gameObject.components.Remove(c);
				Engine.components.Remove(c);
			}
			o.destroyed = true;
		}

		/// <summary>Messages are methods found by name, as the engine finds them.</summary>
		internal static void Send(GameObject g, string message)
		{
			foreach (Component c in g.components.ToArray())
				Engine.Send(c, message);
		}

		internal static void Send(Component c, string message) => c.GetType()
			.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)
			?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
	}
}
