// Stand-in for the Unity engine: the host side (settings, frames, scene loads, pause, input) used by the Player and tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Runs a headless imitation of Unity's player loop over static lists of objects, behaviours,
	/// coroutines, invokes, pending destroys and scene loads. Reset clears these lists and reads
	/// prefs back. Frame steps behaviours that are started and enabled through their messages in a
	/// fixed order, then advances the clock and performs queued scene loads. LoadScene destroys
	/// roots not marked to keep before the SceneBuilder callback rebuilds the scene. Engine itself
	/// has no Unity counterpart; Fill and Copy stand in for scene serialization and Instantiate by
	/// walking serialized fields through reflection.
	/// </summary>
	public static class Engine
	{
		public static string DataPath;
		public static SystemLanguage Language = SystemLanguage.English;
		public static bool Offline;
		public static float FrameStep = 0.05f;
		public static int Seed = 1;

		public static Action<string> SceneBuilder;
		public static event Action<string> Logged;
		public static Func<Type, string, int> ArrayLength;
		public static Action<GameObject> PrefabBuilder;   // set by the Player: what a prefab loaded by Resources.Load holds
		public static Action<string> UrlOpened;            // set by a stand-in that follows the pages the player is sent to (the store's)
		public static Action<Component> Filled;           // set by the Player: wires a component's parts the way its scene or prefab does

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> routines = new List<Coroutine>();
		internal static readonly List<Invoker> invokes = new List<Invoker>();
		internal static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		internal static readonly List<KeyValuePair<string, AsyncOperation>> loads = new List<KeyValuePair<string, AsyncOperation>>();
		internal static readonly List<string> levels = new List<string>();
		internal static double time, realtime;
		internal static int frameCount;

		internal sealed class Invoker { internal MonoBehaviour owner; internal string name; internal double at; internal float rate; }

		static Engine()
		{
			DataPath = Environment.GetEnvironmentVariable("GAME_DATA");
			if (string.IsNullOrEmpty(DataPath)) DataPath = System.IO.Path.Combine(Directory.GetCurrentDirectory(), "data");
			if (Enum.TryParse(Environment.GetEnvironmentVariable("GAME_LANGUAGE"), true, out SystemLanguage lang)) Language = lang;
			Offline = Environment.GetEnvironmentVariable("GAME_OFFLINE") == "1";
			if (float.TryParse(Environment.GetEnvironmentVariable("GAME_FRAME"), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float step) && step > 0) FrameStep = step;
			if (int.TryParse(Environment.GetEnvironmentVariable("GAME_SEED"), out int seed)) Seed = seed;
		}

		static readonly object logLock = new object();
		public static void Log(string line)
		{
			lock (logLock)
			{
				Action<string> h = Logged;
				if (h != null) h(line); else Console.WriteLine(line);
			}
		}

		public static bool Paused { get; private set; }
		public static bool QuitRequested { get; internal set; }
		public static IEnumerable<GameObject> All { get { return objects.Where(o => !o._dead).ToArray(); } }
		public static IEnumerable<GameObject> Roots { get { return objects.Where(o => !o._dead && o._t._parent == null).ToArray(); } }

		// A fresh start of the app: every object gone without messages, clock at 0, prefs read back from DataPath.
		public static void Reset()
		{
			foreach (GameObject go in objects) Kill(go);
			objects.Clear(); behaviours.Clear(); routines.Clear(); invokes.Clear(); destroys.Clear(); loads.Clear(); levels.Clear();
			Resources.cache.Clear();
			time = realtime = 0; frameCount = 0; Time.timeScale = 1f;
			Paused = QuitRequested = false;
			Input.Clear();
			Random.seed = Seed;
			PlayerPrefs.Load();
			SystemInfo.udid = null;
			Social.Active = null;
			Application.loadedLevelName = "";
			Application.loadedLevel = -1;
		}

		// What Application.LoadLevelAsync does at the end of a frame; OnLevelWasLoaded goes to every live active behaviour (as Unity does).
		public static void LoadScene(string name)
		{
			foreach (GameObject go in Roots.ToArray()) if (!go.keep) DestroyNow(go);
			Sweep();
			if (!levels.Contains(name)) levels.Add(name);
			Application.loadedLevelName = name;
			Application.loadedLevel = levels.IndexOf(name);
			SceneBuilder?.Invoke(name);
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (!b._dead && b._go.activeInHierarchy) Msg.Call(b, "OnLevelWasLoaded", Application.loadedLevel);
		}

		// One frame in Unity's order: Start, Update, coroutines, Invoke, LateUpdate, OnGUI, destroys; then the clock, then scene loads.
		public static void Frame()
		{
			MonoBehaviour[] bs = behaviours.ToArray();
			foreach (MonoBehaviour b in bs)
				if (!b.started && b.on && !b._dead) { b.started = true; Msg.Call(b, "Start"); }
			foreach (MonoBehaviour b in bs) if (b.started && b.on && !b._dead) Msg.Call(b, "Update");
			foreach (Coroutine c in routines.ToArray())
				if (!c.done && !c.owner._dead && c.Ready()) c.Step();
			foreach (Invoker i in invokes.ToArray())
			{
				if (i.at > time + 1e-6 || !invokes.Contains(i)) continue;
				if (i.rate > 0) i.at += i.rate; else invokes.Remove(i);
				if (i.owner._dead) { invokes.Remove(i); continue; }
				MethodInfo m = Msg.Find(i.owner.GetType(), i.name, 0);
				if (m == null) Debug.LogError("Trying to Invoke method: " + i.owner.GetType().Name + "." + i.name + " couldn't be called.");
				else Msg.Invoke(i.owner, m, null);
			}
			foreach (MonoBehaviour b in bs) if (b.started && b.on && !b._dead) Msg.Call(b, "LateUpdate");
			// Unity can call OnGUI several times in one frame, once per GUI event; here it runs
			// exactly once per frame, after LateUpdate, and only for behaviours that are started
			// and enabled.
			foreach (MonoBehaviour b in bs) if (b.started && b.on && !b._dead) Msg.Call(b, "OnGUI");
			foreach (var d in destroys.ToArray())
				if (d.Value <= time + 1e-6) { destroys.Remove(d); DestroyNow(d.Key); }
			Sweep();
			Input.Clear();
			WWW.Tick();
			// Game time advances by the fixed FrameStep scaled by Time.timeScale, not by elapsed
			// wall-clock time as in Unity. FrameStep is 0.05 unless GAME_FRAME sets it. realtime
			// advances by FrameStep unscaled, so at timeScale 0 only realtime moves.
			time += FrameStep * Time.timeScale;
			realtime += FrameStep;
			frameCount++;
			while (loads.Count > 0)
			{
				var l = loads[0];
				loads.RemoveAt(0);
				LoadScene(l.Key);
				l.Value.isDone = true;
			}
		}

		public static void Run(float seconds)
		{
			double end = realtime + seconds - 1e-6;
			while (realtime < end && !QuitRequested) Frame();
		}

		public static void Pause(bool paused)
		{
			Paused = paused;
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (!b._dead && b.awoken && b._go.activeInHierarchy) Msg.Call(b, "OnApplicationPause", paused);
			if (paused) PlayerPrefs.Save();
		}

		public static void MadeAtRunTime(GameObject go) { go.madeAtRunTime = true; }
		public static void Advance(float seconds) { realtime += seconds; time += seconds * Time.timeScale; }
		public static void PressKey(KeyCode key) { Input.keys.Add(key); }
		public static void TypeText(params string[] texts) { foreach (string t in texts) Input.typed.Enqueue(t); }

		public static GameObject FindPath(string path)
		{
			string[] parts = path.Split('/', StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length == 0) return null;
			GameObject found = null;   // of several with that path (copies of one prefab), a live one first
			foreach (GameObject go in Roots)
			{
				if (go.name != parts[0]) continue;
				Transform t = go._t;
				for (int i = 1; i < parts.Length && t != null; i++) t = t.Child(parts[i]);
				if (t != null && t._go.activeInHierarchy) return t._go;
				if (t != null && found == null) found = t._go;
			}
			return found;
		}

		// Fills null engine-object fields the way a scene or prefab would have set them. A component made here
		// is filled too (up to two levels down) before it wakes.
		public static void Fill(Component c) { Fill(c, 0); }

		static void Fill(Component c, int depth)
		{
			foreach (FieldInfo f in Fields(c.GetType()))
			{
				Type ft = f.FieldType;
				if (typeof(Object).IsAssignableFrom(ft))
				{
					// Unity leaves an unassigned reference field null. Here any such field that is
					// null or holds a destroyed object gets a placeholder from Blank, so a missing
					// reference reads as an object instead of null.
					if (!Object.Alive((Object)f.GetValue(c))) f.SetValue(c, Blank(ft, f.Name, c, depth));
				}
				else if (ft.IsArray && typeof(Object).IsAssignableFrom(ft.GetElementType()))
				{
					var a = (Array)f.GetValue(c);
					// A null Object array is created with the length ArrayLength gives for this
					// type and field, or with length 0 when ArrayLength is unset. Each dead slot
					// is then filled with a placeholder, as for single fields.
					if (a == null) f.SetValue(c, a = Array.CreateInstance(ft.GetElementType(), ArrayLength == null ? 0 : ArrayLength(c.GetType(), f.Name)));
					for (int i = 0; i < a.Length; i++)
						if (!Object.Alive((Object)a.GetValue(i))) a.SetValue(Blank(ft.GetElementType(), f.Name + i, c, depth), i);
				}
			}
			Filled?.Invoke(c);
		}

		static Object Blank(Type t, string name, Component owner, int depth)
		{
			if (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t))
			{
				if (t.IsAbstract) return null;
				// A scene refers to its one singleton; plain GameObject parts (popups, effects) start hidden.
				for (Type b = t.BaseType; b != null; b = b.BaseType)
					if (b.IsGenericType && b.Name == "MonoSingleton`1" && Object.FindObjectOfType(t) is Object one) return one;
				var go = new GameObject(name, owner._go.asset) { _active = false };
				go._t.SetParent(owner._go._t, false);
				Component c = t == typeof(GameObject) ? null : go.GetComponent(t) ?? go.AddComponent(t);
				if (c is MonoBehaviour && depth < 2 && !c.GetType().IsInstanceOfType(owner)) Fill(c, depth + 1);
				if (c != null) go.SetActive(true);
				return (Object)c ?? go;
			}
			if (t.IsAbstract || t.GetConstructor(Type.EmptyTypes) == null) return null;
			var o = (Object)Activator.CreateInstance(t);
			o._name = name;
			return o;
		}

		// Serialized fields: public or [SerializeField], not static, readonly or [NonSerialized]; auto-property backing fields too.
		static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();
		internal static FieldInfo[] Fields(Type type)
		{
			if (fieldCache.TryGetValue(type, out FieldInfo[] r)) return r;
			var list = new List<FieldInfo>();
			for (Type t = type; t != null && t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute)) && Serial(f.FieldType)
						&& (f.IsPublic || f.IsDefined(typeof(SerializeField)) || f.Name.EndsWith("k__BackingField")))
						list.Add(f);
			return fieldCache[type] = list.ToArray();
		}

		static bool Serial(Type t)
		{
			if (t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
			if (t.IsArray) return Serial(t.GetElementType());
			if (t.IsGenericType) return t.GetGenericTypeDefinition() == typeof(List<>) && Serial(t.GetGenericArguments()[0]);
			return t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(t);
		}

		// Instantiate: the copy of a GameObject tree (or of the tree holding a component), fields remapped into the copy.
		internal static Object Copy(Object original, Vector3? pos, Quaternion? rot)
		{
			if (!Object.Alive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject ?? (original as Component)?._go;
			if (src == null)
			{
				var clone = (Object)Activator.CreateInstance(original.GetType(), true);
				foreach (FieldInfo f in Fields(original.GetType())) f.SetValue(clone, f.GetValue(original));
				clone._name = original._name + "(Clone)";
				return clone;
			}
			var map = new Dictionary<Object, Object>();
			GameObject root = CopyTree(src, null, map);
			root._name = src._name + "(Clone)";
			foreach (var kv in map.ToArray())
				if (kv.Key is Component sc)
				{
					foreach (FieldInfo f in Fields(sc.GetType())) f.SetValue(kv.Value, Remap(f.GetValue(sc), map));
				}
			root._t.localPosition = pos ?? src._t.position;
			root._t.localRotation = rot ?? src._t.rotation;
			Walk(root, g => g.asset = false);
			foreach (var c in map.Values.OfType<MonoBehaviour>().ToArray()) Fill(c);
			Refresh(root);
			return map[original];
		}

		static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			var go = new GameObject(src._name, true) { _active = src._active, tag = src.tag, layer = src.layer };
			objects.Add(go);
			map[src] = go;
			map[src._t] = go._t;
			foreach (Component c in src.comps)
			{
				if (c._dead || c is Transform) continue;
				var n = (Component)Activator.CreateInstance(c.GetType(), true);
				n._go = go;
				go.comps.Add(n);
				if (n is MonoBehaviour mb) behaviours.Add(mb);
				map[c] = n;
			}
			if (parent != null) { go._t._parent = parent; parent._children.Add(go._t); }
			foreach (Transform ch in src._t._children.ToArray()) if (!ch._dead) CopyTree(ch._go, go._t, map);
			return go;
		}

		static object Remap(object v, Dictionary<Object, Object> map)
		{
			if (v is Object o) return map.TryGetValue(o, out Object m) ? m : o;
			if (v is Array a)
			{
				var n = (Array)a.Clone();
				for (int i = 0; i < n.Length; i++) n.SetValue(Remap(n.GetValue(i), map), i);
				return n;
			}
			if (v is IList l && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
			{
				var n = (IList)Activator.CreateInstance(v.GetType());
				foreach (object e in l) n.Add(Remap(e, map));
				return n;
			}
			return v;
		}

		internal static void Walk(GameObject go, Action<GameObject> act)
		{
			act(go);
			foreach (Transform c in go._t._children.ToArray()) if (!c._dead) Walk(c._go, act);
		}

		// Brings every behaviour under go in line with its object's activity: Awake, OnEnable, OnDisable; stops coroutines of inactive ones.
		internal static void Refresh(GameObject go, bool deep = true)
		{
			if (go._dead) return;
			bool active = go.activeInHierarchy;
			foreach (Component c in go.comps.ToArray())
			{
				if (!(c is MonoBehaviour b) || b._dead) continue;
				if (active && !b.awoken) { b.awoken = true; Msg.Call(b, "Awake"); }
				bool on = b.enabled && go.activeInHierarchy && !b._dead;
				if (on != b.on)
				{
					b.on = on;
					Msg.Call(b, on ? "OnEnable" : "OnDisable");
				}
				if (!go.activeInHierarchy) StopRoutines(r => r.owner == b);
			}
			if (deep) foreach (Transform t in go._t._children.ToArray()) if (!t._dead) Refresh(t._go);
		}

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator e, string name)
		{
			if (e == null) return null;
			if (owner._dead || !owner._go.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var c = new Coroutine { owner = owner, name = name };
			c.stack.Push(e);
			routines.Add(c);
			c.Step();
			return c;
		}

		internal static void StopRoutines(Predicate<Coroutine> which)
		{
			foreach (Coroutine c in routines) if (which(c)) c.done = true;
		}

		internal static void DestroyNow(Object o)
		{
			if (!Object.Alive(o)) return;
			if (o is Transform) { Debug.LogError("Can't destroy Transform component of '" + o.name + "'."); return; }
			if (o is GameObject go)
			{
				if (go.dying) return;
				go.dying = true;
				var all = new List<GameObject>();
				Walk(go, all.Add);
				foreach (GameObject g in all)
					foreach (MonoBehaviour b in g.comps.OfType<MonoBehaviour>().ToArray())
						if (b.on) { b.on = false; Msg.Call(b, "OnDisable"); }
				foreach (GameObject g in all)
					foreach (MonoBehaviour b in g.comps.OfType<MonoBehaviour>().ToArray())
						if (b.awoken) Msg.Call(b, "OnDestroy");
				go._t._parent?._children.Remove(go._t);
				go._t._parent = null;
				foreach (GameObject g in all) Kill(g);
				return;
			}
			if (o is MonoBehaviour mb)
			{
				if (mb.on) { mb.on = false; Msg.Call(mb, "OnDisable"); }
				if (mb.awoken) Msg.Call(mb, "OnDestroy");
			}
			if (o is Component c) c._go?.comps.Remove(c);
			o._dead = true;
		}

		static void Kill(GameObject g)
		{
			g._dead = true;
			foreach (Component c in g.comps) c._dead = true;
		}

		static void Sweep()
		{
			objects.RemoveAll(o => o._dead);
			behaviours.RemoveAll(b => b._dead);
			routines.RemoveAll(c => c.done || c.owner._dead);
			invokes.RemoveAll(i => i.owner._dead);
		}

		// Extra (not in the contract): every PlayerPrefs key and value, for the Player's "prefs" command.
		public static IEnumerable<KeyValuePair<string, object>> Prefs { get { return PlayerPrefs.values.OrderBy(kv => kv.Key, StringComparer.Ordinal).ToArray(); } }
	}
}
