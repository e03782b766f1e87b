// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour and the script attributes). Not Unity's code: a plain replacement written from the
// game's calls, so that its scripts run outside the engine. It keeps the scene in memory, runs the
// messages by name and clones hierarchies; it draws nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Keeps the scene's objects in memory and mimics Unity's object model: a destroyed object
	/// compares equal to null, each GameObject holds its Transform as its first component, and
	/// lookups, activation, messages and destruction go through the static Scene class.
	/// </summary>
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool Dead(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			if (Dead(a) || Dead(b)) return Dead(a) && Dead(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !Dead(o); }
		public override bool Equals(object other) { return other is Object ? this == (Object)other : (other == null && destroyed); }
		public override int GetHashCode() { return base.GetHashCode(); }
		/// <summary>
		/// Gives the short type name, as in "Cube (GameObject)", while Unity gives the namespaced
		/// name, as in "Cube (UnityEngine.GameObject)".
		/// </summary>
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		internal Object MemberwiseCloneObject()
		{
			Object copy = (Object)MemberwiseClone();
			copy.destroyed = false;
			return copy;
		}

		/// <summary>Takes effect at the end of the frame, or t seconds later.</summary>
		public static void Destroy(Object obj, float t) { if (!Dead(obj)) Scene.ScheduleDestroy(obj, t); }
		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void DestroyImmediate(Object obj) { if (!Dead(obj)) Scene.DestroyNow(obj); }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.keepOnLoad = true;
		}

		public static Object Instantiate(Object original)
		{
			return Scene.Clone(original, null, null);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Scene.Clone(original, position, rotation);
		}

		/// <summary>The first loaded, active object with a component of that type.</summary>
		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in Scene.objects)
			{
				if (!go.InScene || !go.activeInHierarchy) continue;
				foreach (Component c in go.components)
					if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			}
			return null;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true;
		internal bool keepOnLoad;
		/// <summary>A loaded asset (prefab): not in the scene, no messages.</summary>
		internal bool asset;
		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, new Type[0]) { }
		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			AddNew(typeof(Transform));
			Scene.objects.Add(this);
			foreach (Type t in components) AddComponent(t);
		}

		/// <summary>A bare object outside the scene, for clones and assets.</summary>
		internal GameObject(string name, bool detached)
		{
			this.name = name;
			asset = detached;
			AddNew(typeof(Transform));
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }

		// Unity 4 shortcuts
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>True when the object is in the loaded scene (its root is not an asset).</summary>
		internal bool InScene { get { return !destroyed && !transform.root.gameObject.asset; } }

		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			bool was = activeInHierarchy;
			activeSelf = value;
			if (!was && activeInHierarchy) Scene.Activate(this);
			else if (was && !activeInHierarchy) Scene.Deactivate(this);
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			return null;
		}

		public T GetComponentInChildren<T>() where T : Component { return (T)GetComponentInChildren(typeof(T)); }

		/// <summary>Depth first over active objects, this one first.</summary>
		public Component GetComponentInChildren(Type type)
		{
			if (!activeInHierarchy) return null;
			Component c = GetComponent(type);
			if (c != null) return c;
			foreach (Transform child in transform.children)
			{
				c = child.gameObject.GetComponentInChildren(type);
				if (c != null) return c;
			}
			return null;
		}

		public T[] GetComponentsInChildren<T>() where T : Component { return GetComponentsInChildren<T>(false); }

		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
		{
			List<T> found = new List<T>();
			Collect(found, includeInactive);
			return found.ToArray();
		}

		void Collect<T>(List<T> found, bool includeInactive) where T : Component
		{
			if (!includeInactive && !activeInHierarchy) return;
			foreach (Component c in components)
				if (c is T && !c.destroyed) found.Add((T)c);
			foreach (Transform child in transform.children)
				child.gameObject.Collect(found, includeInactive);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		/// <summary>Adds what [RequireComponent] names first; Awake and OnEnable run at once on an
		/// active object in the scene.</summary>
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (Type t in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
					if (t != null && GetComponent(t) == null) AddComponent(t);
			Component c = AddNew(type);
			if (InScene && activeInHierarchy) Scene.Wake(c);
			return c;
		}

		internal Component AddNew(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.owner = this;
			Scene.InitSerialized(c, 0);
			components.Add(c);
			return c;
		}

		/// <summary>A name, or a path "A/B/C" whose first part may be any active object in the scene.</summary>
		public static GameObject Find(string name)
		{
			string[] parts = name.TrimStart('/').Split('/');
			foreach (GameObject go in Scene.objects.ToArray())
			{
				if (!go.InScene || go.name != parts[0] || !go.activeInHierarchy) continue;
				if (name.StartsWith("/") && go.transform.parent != null) continue;
				Transform t = go.transform;
				for (int i = 1; i < parts.Length && t != null; i++)
				{
					Transform next = null;
					foreach (Transform child in t.children)
						if (child.name == parts[i] && child.gameObject.activeSelf && !child.destroyed) { next = child; break; }
					t = next;
				}
				if (t != null) return t.gameObject;
			}
			return null;
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour && !c.destroyed)
					received |= Scene.Call(c, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }

		public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }
		public Component GetComponent(Type type) { return owner.GetComponent(type); }
		public T GetComponentInChildren<T>() where T : Component { return owner.GetComponentInChildren<T>(); }
		public Component GetComponentInChildren(Type type) { return owner.GetComponentInChildren(type); }
		public T[] GetComponentsInChildren<T>() where T : Component { return owner.GetComponentsInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component { return owner.GetComponentsInChildren<T>(includeInactive); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { owner.SendMessage(methodName, value, options); }

		// Unity 4 shortcuts
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool awake;
		internal bool started;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				if (awake && owner.activeInHierarchy) Scene.Call(this, value ? "OnEnable" : "OnDisable", null);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time) { Scene.invokes.Add(new Scene.Pending(this, methodName, Time.time + time)); }

		public Coroutine StartCoroutine(IEnumerator routine) { return Scene.StartCoroutine(this, routine); }

		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo m = Scene.Method(GetType(), methodName);
			if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
			object[] args = m.GetParameters().Length == 1 ? new[] { value } : null;
			return Scene.StartCoroutine(this, (IEnumerator)m.Invoke(this, args));
		}

		public static void print(object message) { Debug.Log(message); }
	}

	public sealed class Coroutine
	{
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal MonoBehaviour owner;
		internal object waitFor;
		internal bool done;
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0;
		public Type m_Type1;
		public Type m_Type2;

		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
		/// <summary>
		/// Unity also has a constructor taking three types; here no constructor sets m_Type2,
		/// though AddComponent reads it.
		/// </summary>
		public RequireComponent(Type requiredComponent, Type requiredComponent2) { m_Type0 = requiredComponent; m_Type1 = requiredComponent2; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute { }

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }
}
