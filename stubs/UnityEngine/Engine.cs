// Stand-in for Unity's player loop: the host (the start, or a test) creates scenes' objects, feeds input and runs
// frames; each frame calls the scripts' messages, coroutines, tweens, triggers, destroys and scene loads as Unity does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<KeyValuePair<Object, float>> pendingDestroys = new List<KeyValuePair<Object, float>>();
		internal static readonly List<Action> tickers = new List<Action>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Component> awakeQueue = new List<Component>();
		static readonly Dictionary<string, KeyValuePair<int, Action>> scenes = new Dictionary<string, KeyValuePair<int, Action>>();
		static readonly Dictionary<GameObject, bool> seen = new Dictionary<GameObject, bool>();
		static readonly Dictionary<long, Collider[]> touching = new Dictionary<long, Collider[]>();
		static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();
		internal static int building;
		static string pendingLevel;
		static AsyncOperation pendingOperation;
		static float fixedTime;

		// Starts over: every object gone, time, input, scenes and tweens cleared (PlayerPrefs stay).
		public static void Reset()
		{
			foreach (var go in objects.ToArray()) Remove(go);
			objects.Clear(); pendingDestroys.Clear(); coroutines.Clear(); awakeQueue.Clear(); scenes.Clear();
			seen.Clear(); touching.Clear();
			foreach (var reset in resets) reset();
			pendingLevel = null; pendingOperation = null; fixedTime = 0; building = 0;
			Time.Reset(); Input.Reset(); Application.Reset(); Screen.Reset(); Debug.errors.Clear();
			AudioListener.volume = 1; AudioListener.pause = false;
		}

		// What a stand-in clears when the engine starts over (its static events and flags).
		internal static readonly List<Action> resets = new List<Action>();

		public static void RegisterScene(string name, int buildIndex, Action create)
		{
			scenes[name] = new KeyValuePair<int, Action>(buildIndex, create);
		}

		// Loads a registered scene now, as the first scene is loaded when the player starts.
		public static void LoadScene(string name) { pendingLevel = name; DoLoad(); }

		// Builds objects as a scene would hold them: their Awake and OnEnable come once all are made.
		public static void Build(Action create)
		{
			building++;
			try { create(); }
			finally { building--; }
			FlushAwake();
		}

		// Makes an object a prefab: an asset outside every scene, which scripts clone with Instantiate.
		public static GameObject Prefab(GameObject go)
		{
			foreach (var part in Hierarchy(go)) { part.asset = true; objects.Remove(part); }
			return go;
		}

		public static void Frame() { Frame(1f / 60); }
		public static void Frame(float dt)
		{
			Time.Advance(dt);
			Input.BeginFrame();
			StartPending();
			float step = Time.fixedDeltaTime;
			fixedTime += Time.deltaTime;
			float frameDelta = Time.deltaTime;
			// No cap here: Unity clamps a frame's time to Time.maximumDeltaTime, while Frame(1)
			// runs every fixed step the second holds, 50 of them at a step of 0.02.
			while (fixedTime >= step)
			{
				fixedTime -= step;
				Time.deltaTime = step;
				ForEachBehaviour(b => Call(b, "FixedUpdate", null));
				Triggers();
			}
			Time.deltaTime = frameDelta;
			ForEachBehaviour(b => Call(b, "Update", null));
			foreach (var co in coroutines.ToArray()) if (!co.done && Ready(co)) Step(co);
			coroutines.RemoveAll(c => c.done);
			foreach (var tick in tickers.ToArray()) tick();
			ForEachBehaviour(b => Call(b, "LateUpdate", null));
			Visibility();
			EndOfFrame();
		}

		// Runs frames at 60 a second for the given time.
		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds * 60); i++) Frame();
		}

		// A click as a player makes it: the mouse pressed over the named object's collider, then released there.
		public static void Click(string name)
		{
			Press(name);
			Release();
		}
		public static void Press(string name)
		{
			GameObject target = objects.Find(go => go.name == name && go.activeInHierarchy && go.GetComponent<Collider>() != null);
			if (target == null) throw new ArgumentException("no active object with a collider named " + name);
			Input.mousePosition = Camera.main.WorldToScreenPoint(target.GetComponent<Collider>().bounds.center);
			Input.SetMouseButton(0, true);
			Frame();
		}
		public static void Release()
		{
			Input.SetMouseButton(0, false);
			Frame();
		}
		// A key pressed for one frame, then released.
		public static void Key(string key)
		{
			Input.SetKey(key, true);
			Frame();
			Input.SetKey(key, false);
			Frame();
		}

		// Gives a script's unset object references blank placeholders, as the scene would hold them (missing art
		// and sound are blank); arrays left empty get the given number of blanks.
		public static T Blanks<T>(T script, int arrayLength = 0) where T : Component
		{
			for (Type t = script.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
				{
					if (f.FieldType.IsArray && typeof(Object).IsAssignableFrom(f.FieldType.GetElementType()))
					{
						var old = (Array)f.GetValue(script);
						if (old != null && old.Length > 0) continue;
						var blanks = Array.CreateInstance(f.FieldType.GetElementType(), arrayLength);
						for (int i = 0; i < arrayLength; i++) blanks.SetValue(Blank(f.FieldType.GetElementType(), f.Name + i), i);
						f.SetValue(script, blanks);
					}
					else if (typeof(Object).IsAssignableFrom(f.FieldType) && (Object)f.GetValue(script) == null)
						f.SetValue(script, Blank(f.FieldType, f.Name));
				}
			return script;
		}
		static Object Blank(Type type, string name)
		{
			if (type == typeof(GameObject)) return new GameObject(name);
			if (typeof(Component).IsAssignableFrom(type))
				return type == typeof(Transform) || type.IsAbstract ? new GameObject(name).transform : new GameObject(name).AddComponent(type);
			var blank = (Object)Activator.CreateInstance(type, true);
			blank.name = name;
			return blank;
		}

		internal static IEnumerable<GameObject> Hierarchy(GameObject root)
		{
			yield return root;
			foreach (Transform child in root.transform)
				foreach (var go in Hierarchy(child.gameObject)) yield return go;
		}

		static void ForEachBehaviour(Action<Behaviour> action)
		{
			foreach (var go in objects.ToArray())
			{
				if (go.destroyed || !go.activeInHierarchy) continue;
				foreach (var c in go.components.ToArray())
					if (c is Behaviour b && b.started && b.enabled && !b.destroyed && go.activeInHierarchy) action(b);
			}
		}

		static void StartPending()
		{
			bool any = true;
			while (any)
			{
				any = false;
				foreach (var go in objects.ToArray())
				{
					if (go.destroyed || !go.activeInHierarchy) continue;
					foreach (var c in go.components.ToArray())
						if (c is Behaviour b && b.awoken && !b.started && b.enabled && !b.destroyed)
						{
							b.started = any = true;
							Call(b, "Start", null);
						}
				}
			}
		}

		internal static void Added(Component c)
		{
			awakeQueue.Add(c);
			FlushAwake();
		}

		internal static void FlushAwake()
		{
			if (building > 0) return;
			while (awakeQueue.Count > 0)
			{
				var queued = awakeQueue.ToArray();
				awakeQueue.Clear();
				foreach (var c in queued) Wake(c);
			}
		}

		static void Wake(Component c)
		{
			if (c.destroyed || c.awoken || !c.gameObject.activeInHierarchy) return;
			c.awoken = true;
			Call(c, "Awake", null);
			if (c is Behaviour b && b.enabled && !b.destroyed) Call(b, "OnEnable", null);
		}

		internal static void ActivityChanged(GameObject root, bool nowActive)
		{
			foreach (var go in new List<GameObject>(Hierarchy(root)))
				foreach (var c in go.components.ToArray())
				{
					if (nowActive)
					{
						if (!c.awoken) { awakeQueue.Add(c); continue; }
						if (c is Behaviour b && b.enabled && go.activeInHierarchy) Call(b, "OnEnable", null);
					}
					else if (c.awoken)
					{
						if (c is Behaviour b && b.enabled) Call(b, "OnDisable", null);
						StopCoroutines(c);
					}
				}
			FlushAwake();
		}

		internal static void StopCoroutines(Component owner)
		{
			foreach (var co in coroutines) if (co.owner == owner) co.done = true;
		}

		// Finds a message's method by name on a script, whatever its access, with no parameter or one.
		static MethodInfo Method(Type type, string name, bool withValue)
		{
			var key = (type, name);
			if (!methods.TryGetValue(key, out var found))
			{
				var list = new List<MethodInfo>();
				for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Object); t = t.BaseType)
					foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (m.Name == name && m.GetParameters().Length <= 1 && !list.Exists(o => o.GetParameters().Length == m.GetParameters().Length))
							list.Add(m);
				methods[key] = found = list.ToArray();
			}
			MethodInfo best = null;
			foreach (var m in found)
				if (best == null || (m.GetParameters().Length == 1) == withValue) best = m;
			return best;
		}

		// Calls a message on one component; an IEnumerator result runs as a coroutine. False when it has none.
		internal static bool Call(Component c, string name, object value)
		{
			var m = Method(c.GetType(), name, value != null);
			if (m == null) return false;
			object result = Invoke(c, m, value);
			if (result is IEnumerator routine && c is MonoBehaviour mb) StartCoroutine(mb, routine);
			return true;
		}

		internal static object Invoke(Component c, string name, object value)
		{
			var m = Method(c.GetType(), name, value != null);
			if (m == null) { Debug.LogError("Coroutine '" + name + "' couldn't be started!"); return null; }
			return Invoke(c, m, value);
		}

		static object Invoke(Component c, MethodInfo m, object value)
		{
			var ps = m.GetParameters();
			object[] args = ps.Length == 0 ? null : new[] { Argument(ps[0].ParameterType, value) };
			try { return m.Invoke(c, args); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return null; }
		}

		static object Argument(Type type, object value)
		{
			if (value == null || type.IsInstanceOfType(value)) return value ?? (type.IsValueType ? Activator.CreateInstance(type) : null);
			return Convert.ChangeType(value, type);
		}

		internal static bool Send(GameObject go, string name, object value)
		{
			if (!go.activeInHierarchy) return false;
			bool received = false;
			foreach (var c in go.components.ToArray())
				if (c is MonoBehaviour && !c.destroyed) received |= Call(c, name, value);
			return received;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null) return null;
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var co = new Coroutine { owner = owner };
			co.stack.Push(routine);
			Step(co);
			if (!co.done) coroutines.Add(co);
			return co;
		}

		static bool Ready(Coroutine co)
		{
			if (co.owner.destroyed) { co.done = true; return false; }
			if (co.waitFor is Coroutine other) return other.done;
			if (co.waitFor is AsyncOperation op) return op.isDone;
			return co.frame < Time.frameCount && Time.exactTime >= co.resumeAt;
		}

		static void Step(Coroutine co)
		{
			co.waitFor = null;
			co.resumeAt = 0;
			co.frame = Time.frameCount;
			while (true)
			{
				var top = co.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Debug.LogException(e); co.done = true; return; }
				if (!more)
				{
					co.stack.Pop();
					if (co.stack.Count == 0) { co.done = true; return; }
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
				if (y is WaitForSeconds w) co.resumeAt = Time.exactTime + w.seconds;
				else if (y is Coroutine || y is AsyncOperation) co.waitFor = y;
				return;
			}
		}

		// Triggers: each fixed step, overlapping pairs (one a trigger, one with a rigidbody) get Enter, Stay, Exit.
		static void Triggers()
		{
			var colliders = new List<Collider>();
			foreach (var go in objects)
				if (!go.destroyed && go.activeInHierarchy)
					foreach (var c in go.components) if (c is Collider col && col.enabled && !c.destroyed) colliders.Add(col);
			var now = new Dictionary<long, Collider[]>();
			foreach (var a in colliders)
			{
				if (a.attachedRigidbody == null) continue;
				var ab = a.bounds;
				foreach (var b in colliders)
				{
					if (a == b || !(a.isTrigger || b.isTrigger) || a.attachedRigidbody == b.attachedRigidbody) continue;
					// Only bounding boxes are compared and layers are not checked, so boxes that
					// meet count as touching even where the shapes do not, and pairs the layer
					// collision matrix would exclude in Unity still trigger.
					if (!ab.Intersects(b.bounds)) continue;
					var pair = a.id < b.id ? new[] { a, b } : new[] { b, a };
					now[(long)pair[0].id << 32 | (uint)pair[1].id] = pair;
				}
			}
			foreach (var entry in now)
				Contact(entry.Value, touching.ContainsKey(entry.Key) ? "OnTriggerStay" : "OnTriggerEnter");
			foreach (var entry in touching)
				if (!now.ContainsKey(entry.Key) && Alive(entry.Value[0]) && Alive(entry.Value[1])) Contact(entry.Value, "OnTriggerExit");
			touching.Clear();
			foreach (var entry in now) touching[entry.Key] = entry.Value;
		}

		static bool Alive(Collider c) { return c != null && c.enabled && c.gameObject.activeInHierarchy; }

		static void Contact(Collider[] pair, string message)
		{
			for (int i = 0; i < 2; i++)
			{
				Collider self = pair[i], other = pair[1 - i];
				if (!Alive(self) || !Alive(other)) continue;
				Send(self.gameObject, message, other);
				var body = self.attachedRigidbody;
				if (body != null && body.gameObject != self.gameObject) Send(body.gameObject, message, other);
			}
		}

		// OnBecameVisible/OnBecameInvisible follow whether an object's position is inside the main camera's view.
		static void Visibility()
		{
			var cam = Camera.main;
			if (cam == null) return;
			foreach (var go in objects.ToArray())
			{
				if (go.destroyed || !go.activeInHierarchy) continue;
				bool listens = false;
				foreach (var c in go.components)
					listens |= c is MonoBehaviour && (Method(c.GetType(), "OnBecameVisible", false) != null || Method(c.GetType(), "OnBecameInvisible", false) != null);
				if (!listens) continue;
				// Unity sends these to objects with a renderer when any camera sees it; here any
				// object whose script has either method counts, judged by its position point in
				// the main camera alone, so an object whose centre is off-screen counts as unseen
				// even when part of it shows.
				bool visible = cam.InView(go.transform.position);
				seen.TryGetValue(go, out bool was);
				if (visible == was) continue;
				seen[go] = visible;
				Send(go, visible ? "OnBecameVisible" : "OnBecameInvisible", null);
			}
		}

		static void EndOfFrame()
		{
			var due = pendingDestroys.FindAll(p => p.Value <= Time.time);
			pendingDestroys.RemoveAll(p => p.Value <= Time.time);
			foreach (var p in due)
			{
				if (p.Key is GameObject go) Remove(go);
				else if (p.Key is Component c) RemoveComponent(c);
				else p.Key.destroyed = true;
			}
			if (pendingLevel != null) DoLoad();
			// Prefs are written each frame here; Unity writes them on Save or on quitting.
			PlayerPrefs.Save();
		}

		static void Remove(GameObject go)
		{
			if (go.destroyed) return;
			if (go.activeInHierarchy) ActivityChanged(go, false);
			foreach (var child in new List<GameObject>(Hierarchy(go)))
			{
				foreach (var c in child.components.ToArray())
				{
					if (c.awoken) Call(c, "OnDestroy", null);
					c.destroyed = true;
					StopCoroutines(c);
				}
				child.destroyed = true;
				objects.Remove(child);
				seen.Remove(child);
			}
			var parent = go.transform.parent;
			if (parent != null) parent.children.Remove(go.transform);
		}

		static void RemoveComponent(Component c)
		{
			if (c.destroyed) return;
			if (c.awoken && c is Behaviour b && b.enabled && c.gameObject.activeInHierarchy) Call(b, "OnDisable", null);
			if (c.awoken) Call(c, "OnDestroy", null);
			c.destroyed = true;
			StopCoroutines(c);
			c.gameObject.components.Remove(c);
		}

		internal static void RequestLoad(string name, AsyncOperation operation)
		{
			if (!scenes.ContainsKey(name))
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
				return;
			}
			pendingLevel = name;
			pendingOperation = operation;
		}

		static void DoLoad()
		{
			string name = pendingLevel;
			var operation = pendingOperation;
			pendingLevel = null;
			pendingOperation = null;
			foreach (var go in objects.ToArray())
				if (!go.destroyed && go.transform.parent == null && !go.keptOnLoad) Remove(go);
			pendingDestroys.RemoveAll(p => p.Key.destroyed);
			var scene = scenes[name];
			Application.loadedLevelName = name;
			Build(scene.Value);
			if (operation != null) operation.isDone = true;
			foreach (var go in objects.ToArray()) Send(go, "OnLevelWasLoaded", scene.Key);
		}
	}
}
