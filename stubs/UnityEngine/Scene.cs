// Stand-in for the Unity engine's core loop. Not Unity's code: the in-memory scene, message
// dispatch by name, coroutines, Invoke timers, deferred destruction, cloning and level loading
// that the game's scripts rely on. Host (Host.cs) is the outside's handle on it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Holds the scene's shared state and advances it one Frame at a time. Messages are called by
	/// name through cached reflection, and coroutines run as stacks of nested enumerators. Invoke
	/// timers and Destroy requests wait in lists until their time is reached.
	/// </summary>
	internal static class Scene
	{
		internal struct Pending
		{
			public MonoBehaviour owner;
			public string method;
			public double due;
			public Pending(MonoBehaviour owner, string method, double due) { this.owner = owner; this.method = method; this.due = due; }
		}

		/// <summary>Every GameObject of the loaded scene, in creation order.</summary>
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Pending> invokes = new List<Pending>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		internal static Dictionary<string, Object> assets = new Dictionary<string, Object>();
		internal static AsyncOperation levelLoad;
		internal static int levelToLoad = -1;
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		internal static void Clear()
		{
			foreach (GameObject go in objects.ToArray()) if (!go.destroyed && go.transform.parent == null) DestroyNow(go);
			objects.Clear();
			invokes.Clear();
			coroutines.Clear();
			destroys.Clear();
			assets.Clear();
			levelLoad = null;
			levelToLoad = -1;
		}

		internal static MethodInfo Method(Type type, string name)
		{
			string key = type.FullName + ":" + name;
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
			methods[key] = m;
			return m;
		}

		/// <summary>Runs a message on a script if it has one; an exception is logged, as Unity does.</summary>
		internal static bool Call(Component c, string name, object arg)
		{
			if (!(c is MonoBehaviour)) return false;
			MethodInfo m = Method(c.GetType(), name);
			if (m == null) return false;
			try
			{
				object result = m.Invoke(c, m.GetParameters().Length == 1 ? new[] { arg } : null);
				if (result is IEnumerator) StartCoroutine((MonoBehaviour)c, (IEnumerator)result);
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException);
			}
			return true;
		}

		internal static void Report(Exception e)
		{
			Host.Exceptions.Add(e);
			Console.WriteLine("Exception: " + e);
		}

		internal static void Wake(Component c)
		{
			Behaviour b = c as Behaviour;
			if (b == null || b.awake) return;
			b.awake = true;
			Call(b, "Awake", null);
			if (b.enabled && !b.destroyed) Call(b, "OnEnable", null);
		}

		static IEnumerable<GameObject> Tree(GameObject go)
		{
			yield return go;
			foreach (Transform child in go.transform.children.ToArray())
				foreach (GameObject g in Tree(child.gameObject)) yield return g;
		}

		internal static void Activate(GameObject go)
		{
			if (!go.InScene) return;
			foreach (GameObject g in Tree(go).ToArray())
			{
				if (!g.activeInHierarchy) continue;
				foreach (Component c in g.components.ToArray())
				{
					Behaviour b = c as Behaviour;
					if (b == null) continue;
					if (!b.awake) Wake(b);
					else if (b.enabled) Call(b, "OnEnable", null);
				}
			}
		}

		internal static void Deactivate(GameObject go)
		{
			if (!go.InScene) return;
			foreach (GameObject g in Tree(go).ToArray())
				foreach (Component c in g.components.ToArray())
					if (c is Behaviour && ((Behaviour)c).awake && ((Behaviour)c).enabled) Call(c, "OnDisable", null);
		}

		internal static void Reparented(GameObject go, bool wasActive)
		{
			if (!wasActive && go.activeInHierarchy) Activate(go);
			else if (wasActive && !go.activeInHierarchy) Deactivate(go);
		}

		internal static void ScheduleDestroy(Object obj, float t)
		{
			destroys.Add(new KeyValuePair<Object, double>(obj, Time.now + t));
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			GameObject go = obj as GameObject;
			if (go != null)
			{
				foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
				foreach (Component c in go.components.ToArray())
				{
					// Only OnDestroy runs here, while Unity first sends OnDisable to an enabled
					// component on an active object that is being destroyed.
					if (c is Behaviour && ((Behaviour)c).awake) Call(c, "OnDestroy", null);
					c.destroyed = true;
				}
				if (go.transform.parentValue != null) go.transform.parentValue.children.Remove(go.transform);
				go.destroyed = true;
				objects.Remove(go);
				return;
			}
			Component comp = obj as Component;
			if (comp != null)
			{
				// Destroying a Transform destroys its whole GameObject here, while Unity refuses,
				// logs an error and asks for Destroy on the GameObject instead.
				if (comp is Transform) { DestroyNow(comp.gameObject); return; }
				// As with a whole GameObject, OnDisable is not sent before OnDestroy, unlike in
				// Unity.
				if (comp is Behaviour && ((Behaviour)comp).awake) Call(comp, "OnDestroy", null);
				comp.owner.components.Remove(comp);
			}
			obj.destroyed = true;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = owner };
			co.stack.Push(routine);
			Step(co);
			if (!co.done) coroutines.Add(co);
			return co;
		}

		static void Step(Coroutine co)
		{
			while (co.stack.Count > 0)
			{
				IEnumerator top = co.stack.Peek();
				bool moved;
				try { moved = top.MoveNext(); }
				catch (Exception e) { Report(e); co.done = true; return; }
				if (!moved) { co.stack.Pop(); continue; }
				if (top.Current is IEnumerator) { co.stack.Push((IEnumerator)top.Current); continue; }
				co.waitFor = top.Current;
				return;
			}
			co.done = true;
		}

		static bool Ready(Coroutine co)
		{
			if (co.waitFor is AsyncOperation) return ((AsyncOperation)co.waitFor).isDone;
			if (co.waitFor is Coroutine) return ((Coroutine)co.waitFor).done;
			return true;
		}

		static bool Live(Behaviour b) { return !b.destroyed && b.gameObject.InScene && b.gameObject.activeInHierarchy; }

		/// <summary>One frame: coroutines, Invoke timers, Start, Update, LateUpdate, then destroys and level loads.</summary>
		internal static void Frame()
		{
			// Coroutines resume here, before Start and Update, while in Unity a coroutine that
			// yielded null resumes after every Update call and before LateUpdate.
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done) continue;
				if (!Live(co.owner)) { co.done = true; continue; }
				if (Ready(co)) Step(co);
			}
			coroutines.RemoveAll(co => co.done);

			foreach (Pending p in invokes.ToArray())
			{
				if (p.due > Time.now) continue;
				invokes.Remove(p);
				// A method that does not exist is skipped silently, because Call just returns
				// false, while Unity logs an error that the invoked method couldn't be called.
				if (!p.owner.destroyed) Call(p.owner, p.method, null);
			}

			List<Behaviour> live = new List<Behaviour>();
			foreach (GameObject go in objects.ToArray())
				if (go.InScene && go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is MonoBehaviour && ((Behaviour)c).awake) live.Add((Behaviour)c);
			foreach (Behaviour b in live)
				if (!b.started && b.enabled && Live(b)) { b.started = true; Call(b, "Start", null); }
			foreach (Behaviour b in live)
				if (b.started && b.enabled && Live(b)) Call(b, "Update", null);
			foreach (Behaviour b in live)
				if (b.started && b.enabled && Live(b)) Call(b, "LateUpdate", null);

			foreach (KeyValuePair<Object, double> d in destroys.ToArray())
			{
				if (d.Value > Time.now) continue;
				destroys.Remove(d);
				DestroyNow(d.Key);
			}

			if (levelToLoad >= 0)
			{
				int level = levelToLoad;
				levelToLoad = -1;
				foreach (GameObject go in objects.ToArray())
					if (go.InScene && go.transform.parent == null && !go.keepOnLoad) DestroyNow(go);
				Application.loadedLevel = level;
				Application.loadedLevelName = level < Host.LevelNames.Length ? Host.LevelNames[level] : "";
				if (levelLoad != null) levelLoad.isDone = true;
				levelLoad = null;
				if (Host.LevelLoaded != null) Host.LevelLoaded(level);
			}
		}

		/// <summary>Clones a GameObject with its children and components, or a component's object,
		/// or an asset. References into the original hierarchy point into the copy.</summary>
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			Component asComponent = original as Component;
			GameObject source = asComponent != null ? asComponent.gameObject : original as GameObject;
			if (source == null)
			{
				Object copy = original is Material ? new Material((Material)original) : (Object)original.MemberwiseCloneObject();
				copy.name = original.name + "(Clone)";
				return copy;
			}

			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			List<GameObject> made = new List<GameObject>();
			GameObject root = CloneTree(source, map, made);
			foreach (KeyValuePair<Object, Object> pair in map.ToArray())
				if (pair.Key is Component && !(pair.Key is Transform))
					CopyFields((Component)pair.Key, (Component)pair.Value, map);
			root.name = source.name + "(Clone)";
			root.transform.localPositionValue = position ?? source.transform.position;
			root.transform.localRotationValue = rotation ?? source.transform.rotation;
			foreach (GameObject go in made) { go.asset = false; objects.Add(go); }
			foreach (GameObject go in made)
				if (go.activeInHierarchy)
					foreach (Component c in go.components.ToArray()) Wake(c);
			return asComponent != null ? map[asComponent] : root;
		}

		static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map, List<GameObject> made)
		{
			GameObject dst = new GameObject(src.name, true);
			made.Add(dst);
			dst.activeSelf = src.activeSelf;
			dst.tag = src.tag;
			map[src] = dst;
			map[src.transform] = dst.transform;
			dst.transform.localPositionValue = src.transform.localPositionValue;
			dst.transform.localRotationValue = src.transform.localRotationValue;
			dst.transform.localScaleValue = src.transform.localScaleValue;
			foreach (Component c in src.components)
				if (!(c is Transform) && !c.destroyed) map[c] = dst.AddNew(c.GetType());
			foreach (Transform child in src.transform.children)
			{
				GameObject copy = CloneTree(child.gameObject, map, made);
				copy.transform.parentValue = dst.transform;
				dst.transform.children.Add(copy.transform);
			}
			return dst;
		}

		static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
		{
			bool engine = src.GetType().Assembly == typeof(Scene).Assembly;
			for (Type t = src.GetType(); t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (engine ? !f.IsNotSerialized : Serialized(f))
						f.SetValue(dst, CopyValue(f.GetValue(src), map));
		}

		/// <summary>Unity's rule: public or [SerializeField] fields of serializable types.</summary>
		static bool Serialized(FieldInfo f)
		{
			if (f.IsInitOnly || f.IsNotSerialized) return false;
			if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) return false;
			return SerializableType(f.FieldType);
		}

		static bool SerializableType(Type t)
		{
			if (t.IsArray) return t.GetArrayRank() == 1 && !t.GetElementType().IsArray && SerializableType(t.GetElementType());
			if (t.IsGenericType) return t.GetGenericTypeDefinition() == typeof(List<>) && SerializableType(t.GetGenericArguments()[0]);
			if (t.IsPrimitive || t.IsEnum || t == typeof(string)) return true;
			if (typeof(Object).IsAssignableFrom(t)) return true;
			if (t.Assembly == typeof(Scene).Assembly) return t.IsValueType;
			return t.IsSerializable && t.Assembly != typeof(object).Assembly && !t.IsAbstract && !typeof(Delegate).IsAssignableFrom(t);
		}

		/// <summary>Gives a new script's serialized fields what Unity's loader gives them: empty
		/// arrays, lists and strings, and a new object for a serializable class.</summary>
		internal static void InitSerialized(object target, int depth)
		{
			if (target.GetType().Assembly == typeof(Scene).Assembly || depth > 7) return;
			for (Type t = target.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!Serialized(f) || f.GetValue(target) != null || typeof(Object).IsAssignableFrom(f.FieldType)) continue;
					Type ft = f.FieldType;
					if (ft.IsArray) f.SetValue(target, Array.CreateInstance(ft.GetElementType(), 0));
					else if (ft == typeof(string)) f.SetValue(target, "");
					else if (ft.IsClass)
					{
						object value = Activator.CreateInstance(ft, true);
						if (!ft.IsGenericType) InitSerialized(value, depth + 1);
						f.SetValue(target, value);
					}
				}
		}

		static object CopyValue(object value, Dictionary<Object, Object> map)
		{
			if (value == null) return null;
			Object o = value as Object;
			if (o != null) { Object mapped; return map.TryGetValue(o, out mapped) ? mapped : o; }
			Array a = value as Array;
			if (a != null)
			{
				Array copy = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) copy.SetValue(CopyValue(a.GetValue(i), map), i);
				return copy;
			}
			Type t = value.GetType();
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList list = (IList)Activator.CreateInstance(t);
				foreach (object item in (IList)value) list.Add(CopyValue(item, map));
				return list;
			}
			if (t.IsSerializable && !t.IsPrimitive && !t.IsEnum && t != typeof(string) && t.Assembly != typeof(object).Assembly && t.Assembly != typeof(Scene).Assembly)
			{
				object copy = Activator.CreateInstance(t, true);
				for (Type b = t; b != null && b != typeof(object); b = b.BaseType)
					foreach (FieldInfo f in b.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (Serialized(f)) f.SetValue(copy, CopyValue(f.GetValue(value), map));
				return copy;
			}
			return value;
		}
	}
}
