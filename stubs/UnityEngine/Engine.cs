// The host's part of the stand-in for the Unity engine (not Unity API, kept small): it builds scene
// objects and prefabs, runs frames with Unity's life cycle, delivers clicks and keys, and loads scenes,
// letting a scene name build its objects since engine scenes are not written.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>The save folder that Application.persistentDataPath answers.</summary>
		public static string persistentDataPath = Path.GetTempPath();
		/// <summary>The game's Resources folder, copied beside the build.</summary>
		public static string resourcesPath = Path.Combine(AppContext.BaseDirectory, "Resources");
		public static TextWriter log = Console.Out;
		/// <summary>What builds a scene's objects when it loads, by scene name.</summary>
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static readonly List<string> openedUrls = new List<string>();
		/// <summary>Exceptions that scripts threw; Unity logs them and goes on, and so does this.</summary>
		public static readonly List<Exception> errors = new List<Exception>();
		/// <summary>True once Application.Quit has ended the game.</summary>
		public static bool quit { get; private set; }

		internal static string levelName = string.Empty, levelToLoad;
		internal static bool quitting;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<Pending> invokes = new List<Pending>();
		internal class Pending { public MonoBehaviour owner; public string method; public float due; }
		class Routine { public MonoBehaviour owner; public IEnumerator body; public object wait; public float until; public Coroutine handle = new Coroutine(); }
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<KeyValuePair<GameObject, string>> mouse = new List<KeyValuePair<GameObject, string>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static long frames;

		/// <summary>Clears the scene, the clock, input and the records, as a new start of the game.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects) { go.destroyed = true; foreach (Component c in go.components) c.destroyed = true; }
			objects.Clear(); destroyQueue.Clear(); invokes.Clear(); routines.Clear(); mouse.Clear();
			scenes.Clear(); openedUrls.Clear(); errors.Clear();
			levelName = string.Empty; levelToLoad = null; quitting = false; quit = false;
			frames = 0; Time.time = 0; AudioListener.volume = 1;
			Input.down = Input.held = Input.up = false; Input.keyDown = KeyCode.None;
		}

		/// <summary>
		/// An object outside the scene (a prefab until it enters), with the given components; their public
		/// strings are empty rather than null, as Unity loads a scene's fields.
		/// </summary>
		public static GameObject Build(string name, params Type[] components) { return Build(null, name, components); }
		public static GameObject Build(GameObject parent, string name, params Type[] components)
		{
			var go = new GameObject(name);
			if (parent != null) go.transform.parent = parent.transform;
			foreach (Type t in components)
			{
				Component c = go.AddComponent(t);
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public))
					if (f.FieldType == typeof(string) && f.GetValue(c) == null) f.SetValue(c, string.Empty);
			}
			return go;
		}

		/// <summary>Brings an object and its children into the scene: Awake and Main now, Start before the first Update.</summary>
		public static GameObject Enter(GameObject go)
		{
			foreach (GameObject o in Tree(go)) if (!o.inScene) { o.inScene = true; objects.Add(o); }
			Wake(go);
			return go;
		}

		internal static void Wake(GameObject go)
		{
			foreach (GameObject o in Tree(go))
				if (o.inScene && o.activeInHierarchy)
					foreach (Component c in o.components.ToArray())
					{
						var b = c as MonoBehaviour;
						if (b == null || b.awoken) continue;
						b.awoken = true;
						Call(b, "Awake", null, false);
						Call(b, "Main", null, false);
					}
		}

		/// <summary>Loads a scene now, as the first scene of the game.</summary>
		public static void Open(string scene) { levelToLoad = scene; EndOfFrame(); }

		public static void Run(int count) { for (int i = 0; i < count && !quit; i++) Frame(); }
		public static void RunSeconds(float seconds) { Run((int)Math.Ceiling(seconds / Time.deltaTime)); }
		/// <summary>Runs frames until the condition holds; false if it still does not after maxFrames.</summary>
		public static bool RunUntil(Func<bool> done, int maxFrames = 20000)
		{
			for (int i = 0; i < maxFrames && !quit; i++) { if (done()) return true; Frame(); }
			return done();
		}

		/// <summary>Presses the mouse button on the next frame, over the object if one is given.</summary>
		public static void Press(GameObject go = null) { Input.down = Input.held = true; if (go != null) mouse.Add(new KeyValuePair<GameObject, string>(go, "OnMouseDown")); }
		public static void Release(GameObject go = null) { Input.up = true; Input.held = false; if (go != null) mouse.Add(new KeyValuePair<GameObject, string>(go, "OnMouseUp")); }
		/// <summary>A tap: pressed on one frame, released on the next.</summary>
		public static void Click(GameObject go = null) { Press(go); Frame(); Release(go); Frame(); }
		/// <summary>Moves the held mouse to a screen point over the object on the next frame.</summary>
		public static void Drag(GameObject go, Vector3 screenPoint) { Input.mousePosition = screenPoint; mouse.Add(new KeyValuePair<GameObject, string>(go, "OnMouseDrag")); }
		public static void PressKey(KeyCode key) { Input.keyDown = key; }

		/// <summary>One frame: Start (the newest objects first, children before their parents, as Unity's scene loads tend to), FixedUpdate, mouse events, Update, due Invokes, coroutines, then the end of the frame.</summary>
		public static void Frame()
		{
			var fresh = new List<MonoBehaviour>(Behaviours());
			fresh.Reverse();
			foreach (MonoBehaviour b in fresh)
				if (!b.started && b.enabled && b && b.gameObject.activeInHierarchy) { b.started = true; Call(b, "Start", null, false); }
			foreach (MonoBehaviour b in Behaviours()) if (b.started && b.enabled) Call(b, "FixedUpdate", null, false);
			foreach (var m in mouse.ToArray())
			{
				Collider2D col = m.Key ? m.Key.collider2D : null;
				if (col && col.enabled && m.Key.activeInHierarchy)
					foreach (Component c in m.Key.components.ToArray())
						if (c is MonoBehaviour) Call((MonoBehaviour)c, m.Value, null, false);
			}
			mouse.Clear();
			foreach (MonoBehaviour b in Behaviours()) if (b.started && b.enabled) Call(b, "Update", null, false);
			foreach (Pending p in invokes.ToArray())
				if (Time.time >= p.due - 0.0001f)
				{
					invokes.Remove(p);
					if (p.owner && p.owner.gameObject.activeInHierarchy) Call(p.owner, p.method, null, false);
				}
			foreach (Routine r in routines.ToArray()) if (Ready(r)) Step(r);
			EndOfFrame();
			frames++;
			Time.time = (float)(frames * (double)Time.deltaTime);
			Input.down = Input.up = false; Input.keyDown = KeyCode.None;
		}

		static void EndOfFrame()
		{
			foreach (Object o in destroyQueue.ToArray()) Remove(o);
			destroyQueue.Clear();
			if (quitting)
			{
				foreach (GameObject go in objects.ToArray()) if (go.transform.parent == null) Remove(go);
				quit = true;
				return;
			}
			if (levelToLoad == null) return;
			string scene = levelToLoad;
			levelToLoad = null;
			foreach (GameObject go in objects.ToArray()) if (go.transform.parent == null && !go.keep) Remove(go);
			levelName = scene;
			Action build;
			if (scenes.TryGetValue(scene, out build)) build();
		}

		static void Remove(Object o)
		{
			if (!o) return;
			var c = o as Component;
			if (c != null && !(c is Transform))
			{
				if (c is MonoBehaviour) Call((MonoBehaviour)c, "OnDestroy", null, false);
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			GameObject go = c != null ? c.gameObject : (GameObject)o;
			foreach (GameObject t in Tree(go))
				foreach (Component k in t.components) if (k is MonoBehaviour && ((MonoBehaviour)k).awoken) Call((MonoBehaviour)k, "OnDestroy", null, false);
			foreach (GameObject t in Tree(go))
			{
				t.destroyed = true;
				foreach (Component k in t.components) k.destroyed = true;
				objects.Remove(t);
			}
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
		}

		static List<GameObject> Tree(GameObject go)
		{
			var list = new List<GameObject> { go };
			for (int i = 0; i < list.Count; i++) foreach (Transform t in list[i].transform.children) list.Add(t.gameObject);
			return list;
		}

		internal static IEnumerable<GameObject> ActiveObjects()
		{
			foreach (GameObject go in objects.ToArray()) if (go && go.activeInHierarchy) yield return go;
		}

		static IEnumerable<MonoBehaviour> Behaviours()
		{
			foreach (GameObject go in ActiveObjects())
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour && c && go.activeInHierarchy) yield return (MonoBehaviour)c;
		}

		internal static void Send(GameObject go, string method, object value, bool hasValue, SendMessageOptions options)
		{
			bool received = false;
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour && c && Call((MonoBehaviour)c, method, value, hasValue)) received = true;
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.Log("SendMessage " + method + " has no receiver! (" + go.name + ")");
		}

		internal static void Broadcast(GameObject go, string method, object value, bool hasValue, SendMessageOptions options)
		{
			foreach (GameObject o in Tree(go)) if (o.activeInHierarchy) Send(o, method, value, hasValue, SendMessageOptions.DontRequireReceiver);
		}

		/// <summary>Calls a script's method by name, with the value where it takes one; one that returns IEnumerator runs as a coroutine.</summary>
		static bool Call(MonoBehaviour b, string name, object value, bool hasValue)
		{
			MethodInfo m = Method(b.GetType(), name, hasValue);
			if (m == null) return false;
			try
			{
				object result = m.Invoke(b, m.GetParameters().Length == 1 ? new[] { value } : null);
				if (result is IEnumerator) StartRoutine(b, (IEnumerator)result);
			}
			catch (TargetInvocationException e)
			{
				errors.Add(e.InnerException);
				Debug.Log(e.InnerException);
			}
			return true;
		}

		static MethodInfo Method(Type type, string name, bool hasValue)
		{
			string key = type.FullName + ":" + name + ":" + hasValue;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			MethodInfo none = null, one = null;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != name || m.IsGenericMethod) continue;
					int n = m.GetParameters().Length;
					if (n == 0 && none == null) none = m;
					if (n == 1 && one == null) one = m;
				}
			found = hasValue ? one ?? none : none;
			methods[key] = found;
			return found;
		}

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator body)
		{
			var r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Step(r);
			return r.handle;
		}

		static bool Ready(Routine r)
		{
			if (r.wait is WaitForSeconds) return Time.time >= r.until - 0.0001f;
			if (r.wait is Coroutine) return ((Coroutine)r.wait).done;
			return true;
		}

		static void Step(Routine r)
		{
			bool more = false;
			if (r.owner && r.owner.gameObject.activeInHierarchy)
				try { more = r.body.MoveNext(); }
				catch (Exception e) { errors.Add(e); Debug.Log(e); }
			if (!more)
			{
				r.handle.done = true;
				routines.Remove(r);
				return;
			}
			r.wait = r.body.Current;
			if (r.wait is WaitForSeconds) r.until = Time.time + ((WaitForSeconds)r.wait).seconds;
		}

		/// <summary>Instantiate: copies the whole hierarchy with its components' serialized fields, references inside it pointing at the copies, and brings the copy into the scene.</summary>
		internal static Object Clone(Object original, Vector3? position)
		{
			GameObject source = original is Component ? ((Component)original).gameObject : (GameObject)original;
			var map = new Dictionary<Object, Object>();
			GameObject copy = CloneTree(source, map);
			copy.name = source.name + "(Clone)";
			foreach (var pair in map)
				if (pair.Key is Component && !(pair.Key is Transform)) CopyFields((Component)pair.Key, (Component)pair.Value, map);
			if (position.HasValue) copy.transform.position = position.Value;
			Enter(copy);
			return original is Component ? map[original] : copy;
		}

		static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name) { tag = source.tag, activeSelfFlag = source.activeSelfFlag };
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.local = source.transform.local;
			copy.transform.scale = source.transform.scale;
			copy.transform.angle = source.transform.angle;
			foreach (Component c in source.components)
			{
				if (c is Transform || !c) continue;
				var n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.gameObject = copy;
				copy.components.Add(n);
				map[c] = n;
			}
			foreach (Transform child in source.transform.children)
			{
				GameObject sub = CloneTree(child.gameObject, map);
				sub.transform.parent = copy.transform;
				sub.transform.local = child.local;
			}
			return copy;
		}

		static void CopyFields(Component source, Component copy, Dictionary<Object, Object> map)
		{
			for (Type t = source.GetType(); t != typeof(Component); t = t.BaseType)
			{
				if (t == typeof(MonoBehaviour)) continue;
				bool engine = t.Assembly == typeof(Engine).Assembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly) continue;
					if (!engine && !(f.IsPublic && (f.Attributes & FieldAttributes.NotSerialized) == 0) || !Serialized(f.FieldType)) continue;
					f.SetValue(copy, Remap(f.GetValue(source), map));
				}
			}
		}

		static bool Serialized(Type t)
		{
			return t.IsPrimitive || t.IsEnum || t == typeof(string) || t.IsValueType || typeof(Object).IsAssignableFrom(t)
				|| t == typeof(Material) || (t.IsArray && Serialized(t.GetElementType()));
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object mapped;
			if (value is Object && map.TryGetValue((Object)value, out mapped)) return mapped;
			if (value is Material) return ((Material)value).Copy();
			var array = value as Array;
			if (array != null && typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
			{
				var copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			return value;
		}
	}
}
