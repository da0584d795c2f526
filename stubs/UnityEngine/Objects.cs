// Stand-in for the Unity engine (not the engine itself): objects, components, messages, coroutines
// and the frame loop, with only the members that the game's scripts and host/ call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }
		public override bool Equals(object o) { return o is Object && this == (Object)o; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		/// <summary>
		/// Only a GameObject can be copied in this stub, because the cast throws for a component.
		/// Unity would instead clone the component's whole object and return the copied component.
		/// </summary>
		public static Object Instantiate(Object original) { return Engine.Copy((GameObject)original); }
		/// <summary>
		/// Only a GameObject can be destroyed in this stub: passing a component throws at the cast,
		/// while Unity removes just that component.
		/// </summary>
		public static void Destroy(Object obj) { if (obj != null) Engine.destroys.Add((GameObject)obj); }
		public static void DontDestroyOnLoad(Object obj)
		{
			Transform t = (obj as GameObject ?? ((Component)obj).gameObject).transform;
			while (t.parent != null) t = t.parent;
			t.gameObject.keep = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool live, keep;
		public int layer;
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public GameObject(string name)
		{
			this.name = name;
			live = !Engine.prefab;
			if (live) Engine.objects.Add(this);
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new() { return (T)Attach(new T()); }

		internal Component Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			if (live) Engine.Awaken(c);
			return c;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }
		public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>().FirstOrDefault(); }
		public T[] GetComponentsInChildren<T>()
		{
			return components.OfType<T>().Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>())).ToArray();
		}

		public static GameObject Find(string name) { return Engine.objects.FirstOrDefault(g => g.name == name && !g.destroyed); }

		/// <summary>Calls the method on every script of this object, with the value where it takes one.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			// A method name that no script defines is skipped silently here, whereas Unity's
			// SendMessage logs an error by default when there is no receiver.
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray()) Engine.Call(b, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { routine = routine, owner = this };
			if (c.Step()) Engine.coroutines.Add(c);
			return c;
		}
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal bool done;

		/// <summary>Runs up to the next yield unless it still waits; false once it has ended.</summary>
		internal bool Step()
		{
			object wait = routine.Current;
			if (owner.gameObject.destroyed) done = true;
			else if (wait is WaitForSeconds && Time.time < ((WaitForSeconds)wait).until) return true;
			else if (wait is Coroutine && !((Coroutine)wait).done) return true;
			else done = !routine.MoveNext();
			return !done;
		}
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float until;
		/// <summary>
		/// The wait is timed from when the object is constructed, not from the yield as in Unity. A
		/// WaitForSeconds made early, or yielded a second time, therefore waits less or not at all.
		/// </summary>
		public WaitForSeconds(float seconds) { until = Time.time + seconds; }
	}

	/// <summary>The engine's part that host/ drives: scenes, resources, frames and the player's input.</summary>
	public static class Engine
	{
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<GameObject> destroys = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static string pendingLevel;
		internal static bool prefab;
		static List<Component> toAwake;

		public static void Reset()
		{
			objects.Clear(); destroys.Clear(); coroutines.Clear(); scenes.Clear(); resources.Clear();
			pendingLevel = null;
			Time.time = 0; Time.timeScale = 1;
			Screen.width = 1280; Screen.height = 720;
			Application.loadedLevelName = null;
			UICamera.fallThrough = null;
		}

		/// <summary>Builds a prefab: its objects stay out of the scene and wake only in their copies.</summary>
		public static GameObject Prefab(string path, Func<GameObject> build)
		{
			prefab = true;
			try { GameObject g = build(); resources[path] = g; return g; }
			finally { prefab = false; }
		}

		public static IEnumerable<T> Live<T>()
		{
			return objects.ToArray().Where(g => !g.destroyed).SelectMany(g => g.components.OfType<T>());
		}

		public static void Tap(Vector3 position)
		{
			Input.mousePosition = position;
			Input.down = true;
		}

		public static void Frame()
		{
			foreach (MonoBehaviour b in Running())
				if (!b.started) { b.started = true; Call(b, "Start"); }
			// FixedUpdate runs exactly once per frame, before the physics step, unlike Unity,
			// where it can run zero or several times per rendered frame.
			foreach (MonoBehaviour b in Running()) if (b.started) Call(b, "FixedUpdate");
			foreach (Rigidbody r in Live<Rigidbody>()) r.Step(Time.deltaTime);
			foreach (MonoBehaviour b in Running()) if (b.started) Call(b, "Update");
			foreach (Coroutine c in coroutines.ToArray()) if (!c.Step()) coroutines.Remove(c);
			Time.time += Time.deltaTime;
			Input.down = false;
			DoDestroys();
			if (pendingLevel != null) Load();
		}

		static IEnumerable<MonoBehaviour> Running() { return Live<MonoBehaviour>().Where(b => b.enabled).ToArray(); }

		internal static void Awaken(Component c)
		{
			if (toAwake != null) toAwake.Add(c);
			else if (c is MonoBehaviour)
			{
				Call(c, "Awake");
				if (((MonoBehaviour)c).enabled) Call(c, "OnEnable");
			}
		}

		static void DoDestroys()
		{
			foreach (GameObject g in destroys.ToArray()) Kill(g);
			destroys.Clear();
		}

		static void Kill(GameObject g)
		{
			if (g.destroyed) return;
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>()) if (b.enabled) Call(b, "OnDisable");
			g.destroyed = true;
			objects.Remove(g);
			foreach (Transform child in g.transform.children.ToArray()) Kill(child.gameObject);
			if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
		}

		static void Load()
		{
			string level = pendingLevel;
			pendingLevel = null;
			if (!scenes.ContainsKey(level))
			{
				Debug.LogError("Level '" + level + "' couldn't be loaded");
				return;
			}
			foreach (GameObject g in objects.ToArray()) if (g.transform.parent == null && !g.keep) Kill(g);
			Application.loadedLevelName = level;
			Woken(scenes[level]);
			DoDestroys();
			foreach (MonoBehaviour b in Live<MonoBehaviour>()) Call(b, "OnLevelWasLoaded", 0);
		}

		/// <summary>Runs build, then wakes what it made, in order (within a scene build, with the scene).</summary>
		static void Woken(Action build)
		{
			List<Component> outer = toAwake, made = toAwake = new List<Component>();
			try { build(); }
			finally { toAwake = outer; }
			foreach (Component c in made) Awaken(c);
		}

		/// <summary>An independent copy of the whole hierarchy whose references inside it point into the copy.</summary>
		internal static GameObject Copy(GameObject original)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = null;
			Woken(() =>
			{
				copy = Clone(original, null, map);
				foreach (Component c in map.Values.OfType<Component>())
					for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
						foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						{
							Object value = f.GetValue(c) as Object;
							if ((object)value != null && map.ContainsKey(value)) f.SetValue(c, map[value]);
						}
			});
			copy.name = original.name + "(Clone)";
			return copy;
		}

		static GameObject Clone(GameObject original, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject g = new GameObject(original.name) { layer = original.layer };
			map[original] = g;
			map[original.transform] = g.transform;
			g.transform.parent = parent;
			g.transform.localPosition = original.transform.localPosition;
			g.transform.localRotation = original.transform.localRotation;
			g.transform.localScale = original.transform.localScale;
			foreach (Component c in original.components)
				if (!(c is Transform)) map[c] = g.Attach((Component)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, null));
			foreach (Transform child in original.transform.children) Clone(child.gameObject, g.transform, map);
			return g;
		}

		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		/// <summary>Calls a method of any access by name, with the value where it takes one; the engine logs what it throws.</summary>
		internal static void Call(Object target, string methodName, object value = null)
		{
			string key = target.GetType().FullName + "." + methodName;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
			{
				for (Type t = target.GetType(); m == null && t != null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == methodName);
				methods[key] = m;
			}
			if (m == null) return;
			try { m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { value }); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
		}
	}
}
