// Stand-in for the Unity engine: the player loop, invokes, coroutines, delayed destroys and level loading.
// The host (the example, the tests) registers levels and runs frames through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public const float Step = 1 / 60f;
		public static readonly List<string> log = new List<string>();
		public static bool quit;
		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static readonly Dictionary<int, Tuple<string, Action>> levels = new Dictionary<int, Tuple<string, Action>>();
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static int pendingLevel = -1;
		static readonly List<Timer> timers = new List<Timer>();
		static readonly Dictionary<Tuple<Type, string>, MethodInfo> methods = new Dictionary<Tuple<Type, string>, MethodInfo>();
		static int frame;

		class Timer
		{
			public Behaviour owner;
			public string method;
			public float due, repeat = -1;
			public int frame;
			public IEnumerator routine;
			public GameObject target;
		}

		public static void AddLevel(int index, string name, Action build)
		{
			levels[index] = Tuple.Create(name, build);
		}

		// Empties the scene and the engine's global state: time, preferences, volume and levels.
		public static void Reset()
		{
			foreach (GameObject g in roots.ToArray()) Remove(g);
			timers.Clear();
			levels.Clear();
			keys.Clear();
			log.Clear();
			PlayerPrefs.values.Clear();
			Time.timeScale = AudioListener.volume = 1;
			Time.time = Time.deltaTime = 0;
			Application.loadedLevel = pendingLevel = -1;
			Application.loadedLevelName = "";
			quit = false;
		}

		// A GameObject outside the scene, such as a prefab: it runs only in the copies Instantiate makes.
		public static GameObject Prefab(string name)
		{
			return new GameObject(name, false);
		}

		// Anything in the scene by name, active or not.
		public static GameObject FindAny(string name)
		{
			return All().FirstOrDefault(g => g.name == name);
		}

		public static void PressKey(KeyCode key)
		{
			keys.Add(key);
		}

		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / Step); i > 0 && !quit; i--) Frame(Step);
		}

		public static void Frame(float step = Step)
		{
			if (pendingLevel >= 0) Load();
			frame++;
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;
			// A Start that returns IEnumerator is only invoked here, so its body never runs. Unity
			// runs such a Start as a coroutine.
			foreach (Behaviour b in Behaviours())
				if (b.live && !b.started) { b.started = true; Call(b, "Start"); }
			// FixedUpdate runs exactly once per frame, before Update, whatever the step. Unity
			// runs it on its own fixed timestep, zero or several times a frame.
			foreach (Behaviour b in Behaviours())
				if (b.live && b.started) Call(b, "FixedUpdate");
			foreach (Behaviour b in Behaviours())
				if (b.live && b.started) Call(b, "Update");
			for (Timer t; (t = timers.Where(x => x.due <= Time.time && x.frame <= frame).OrderBy(x => x.due).FirstOrDefault()) != null; )
			{
				timers.Remove(t);
				if (t.target != null) Remove(t.target);
				else if (t.owner.gameObject.destroyed) continue;
				else if (t.routine != null) { if (t.owner.gameObject.activeInHierarchy) Resume(t); }
				else
				{
					if (t.repeat >= 0) { t.due += t.repeat; timers.Add(t); }
					Call(t.owner, t.method);
				}
			}
			foreach (Behaviour b in Behaviours())
				if (b.live && b.started) Call(b, "LateUpdate");
			keys.Clear();
		}

		static void Load()
		{
			int index = pendingLevel;
			pendingLevel = -1;
			foreach (GameObject g in roots.ToArray()) Remove(g);
			timers.Clear();
			Application.loadedLevel = index;
			Application.loadedLevelName = levels[index].Item1;
			Print("Loaded level " + index + " (" + levels[index].Item1 + ")");
			levels[index].Item2();
		}

		internal static void Print(string message)
		{
			log.Add(message);
			Console.WriteLine(message);
		}

		internal static List<GameObject> All()
		{
			List<GameObject> all = new List<GameObject>();
			foreach (GameObject root in roots.ToArray()) Collect(root, all);
			return all;
		}

		static void Collect(GameObject g, List<GameObject> all)
		{
			all.Add(g);
			foreach (Transform child in g.transform.children.ToArray()) Collect(child.gameObject, all);
		}

		static Behaviour[] Behaviours()
		{
			return All().SelectMany(g => g.components.OfType<Behaviour>()).ToArray();
		}

		internal static void Enter(GameObject g)
		{
			roots.Add(g);
			g.inScene = true;
		}

		internal static void Leave(GameObject g)
		{
			roots.Remove(g);
			g.inScene = false;
		}

		internal static void Refresh(GameObject g)
		{
			foreach (Behaviour b in g.components.OfType<Behaviour>().ToArray()) b.Refresh();
			foreach (Transform child in g.transform.children.ToArray()) Refresh(child.gameObject);
		}

		static void Remove(GameObject g)
		{
			if (g.destroyed) return;
			if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
			else Leave(g);
			MarkDestroyed(g);
			Refresh(g);
		}

		static void MarkDestroyed(GameObject g)
		{
			g.destroyed = true;
			foreach (Component c in g.components) c.destroyed = true;
			foreach (Transform child in g.transform.children) MarkDestroyed(child.gameObject);
		}

		// Message methods are found by name, private ones and those of base classes too.
		static MethodInfo Method(Type type, string name)
		{
			Tuple<Type, string> key = Tuple.Create(type, name);
			MethodInfo method;
			if (!methods.TryGetValue(key, out method))
			{
				for (Type t = type; t != null && method == null; t = t.BaseType)
					method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				methods[key] = method;
			}
			return method;
		}

		// Calls a message method; an exception is printed and the frame goes on, as in Unity.
		internal static bool Call(Component c, string name)
		{
			MethodInfo method = Method(c.GetType(), name);
			if (method == null) return false;
			try { method.Invoke(c, null); }
			catch (TargetInvocationException e) { Report(e.InnerException, c, name); }
			return true;
		}

		static void Report(Exception e, Component c, string name)
		{
			Print(e.GetType().Name + ": " + e.Message + " in " + c.GetType().Name + "." + name + " on " + c.name);
		}

		internal static void Schedule(Behaviour owner, string method, float time, float repeat)
		{
			timers.Add(new Timer { owner = owner, method = method, due = Time.time + time, repeat = repeat, frame = frame });
		}

		internal static void Cancel(Behaviour owner, string method)
		{
			timers.RemoveAll(t => t.owner == owner && t.routine == null && (method == null || t.method == method));
		}

		internal static void Later(float time, GameObject target)
		{
			timers.Add(new Timer { target = target, due = Time.time + time, frame = frame });
		}

		internal static void StartCoroutine(Behaviour owner, string method)
		{
			// An unknown method name makes Method return null, and this line then throws
			// NullReferenceException to the caller. Unity logs an error instead.
			Resume(new Timer { owner = owner, method = method, routine = (IEnumerator)Method(owner.GetType(), method).Invoke(owner, null) });
		}

		// Runs a coroutine to its next yield: WaitForSeconds waits on scaled time, anything else a frame.
		static void Resume(Timer t)
		{
			try
			{
				if (!t.routine.MoveNext()) return;
			}
			catch (Exception e)
			{
				Report(e, t.owner, t.method);
				return;
			}
			WaitForSeconds wait = t.routine.Current as WaitForSeconds;
			t.due = Time.time + (wait == null ? 0 : wait.seconds);
			t.frame = frame + 1;
			timers.Add(t);
		}
	}
}
