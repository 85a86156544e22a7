// Stand-in for the Unity engine's player loop (UnityEngine): scene loading, frames, time, input and the application.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The host's side of the engine: it registers the scene builders in build order, loads a scene
	/// and runs the frames.
	/// </summary>
	public static class Engine
	{
		internal class Pending
		{
			public MonoBehaviour owner;
			public string method;
			public double due;
		}

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public object wait;
			public double due;
			public int frame;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Pending> invokes = new List<Pending>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static readonly List<string> scenes = new List<string>();
		private static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		private static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		internal static bool building;
		internal static double now;
		internal static double realNow;
		internal static int frameCount;
		internal static string requested;
		internal static AsyncOperation loading;

		public static bool quit;

		public static string sceneName { get; private set; }

		public static IEnumerable<GameObject> Objects => objects;

		public static void Register(string name, Action build)
		{
			if (!builders.ContainsKey(name))
			{
				scenes.Add(name);
			}
			builders[name] = build;
		}

		/// <summary>Destroys the old scene, builds the new one, then wakes the components of active objects.</summary>
		public static void Load(string name)
		{
			foreach (GameObject g in objects.Where(g => g.transform.parent == null).ToList())
			{
				Destroy(g);
			}
			objects.Clear();
			invokes.Clear();
			routines.Clear();
			sceneName = name;
			building = true;
			builders[name]();
			building = false;
			foreach (GameObject g in objects.ToList())
			{
				foreach (Component c in g.components.ToList())
				{
					if (!c.awake && g.activeInHierarchy)
					{
						Wake(c);
					}
				}
			}
		}

		/// <summary>One frame of the given real step; the input, if any, arrives before the Updates.</summary>
		public static void Frame(float step, Action input = null)
		{
			frameCount++;
			Time.unscaledDeltaTime = step;
			Time.deltaTime = step * Time.timeScale;
			now += Time.deltaTime;
			realNow += step;
			foreach (Component c in Live().Where(c => !c.started))
			{
				if (c.gameObject.activeInHierarchy)
				{
					c.started = true;
					Call(c, "Start");
				}
			}
			input?.Invoke();
			ForEachLive(c => c.started, "Update");
			foreach (Routine r in routines.ToList())
			{
				if (r.wait is WaitForSeconds ? now >= r.due : r.wait is AsyncOperation op ? op.isDone : frameCount > r.frame)
				{
					Step(r);
				}
			}
			foreach (Pending p in invokes.OrderBy(p => p.due).ToList())
			{
				if (Time.timeScale > 0f && now >= p.due && invokes.Remove(p) && p.owner)
				{
					Call(p.owner, p.method);
				}
			}
			// OnGUI runs once per frame here. Unity calls it once or more per frame, for each GUI
			// event such as layout and repaint.
			ForEachLive(c => true, "OnGUI");
			keys.Clear();
			if (loading != null && (loading.progress = Math.Min(0.9f, loading.progress + 0.3f)) >= 0.9f && loading.allowSceneActivation)
			{
				requested = loading.scene;
			}
			if (requested != null)
			{
				string scene = requested;
				requested = null;
				Load(scene);
				if (loading != null && loading.scene == scene)
				{
					loading.progress = 1f;
					loading.isDone = true;
					loading = null;
				}
			}
		}

		public static void Press(KeyCode key)
		{
			keys.Add(key);
		}

		private static List<Component> Live()
		{
			return objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).Where(c => c.awake).ToList();
		}

		private static void ForEachLive(Func<Component, bool> when, string method)
		{
			foreach (Component c in Live())
			{
				if (when(c) && c.gameObject.activeInHierarchy)
				{
					Call(c, method);
				}
			}
		}

		internal static void Wake(Component c)
		{
			c.awake = true;
			Call(c, "Awake");
			if (c.gameObject.activeInHierarchy)
			{
				Call(c, "OnEnable");
			}
		}

		internal static void Destroy(GameObject root)
		{
			foreach (GameObject g in root.transform.Subtree().Select(t => t.gameObject).ToList())
			{
				g.destroyed = true;
				foreach (Component c in g.components)
				{
					c.destroyed = true;
					if (c.awake)
					{
						Call(c, "OnDestroy");
					}
				}
				routines.RemoveAll(r => r.owner.gameObject == g);
				objects.Remove(g);
			}
			root.transform.parent = null;
		}

		/// <summary>Resumes a coroutine and notes what its yield waits for.</summary>
		internal static void Step(Routine r)
		{
			routines.Remove(r);
			if (!r.owner || !r.owner.gameObject.activeInHierarchy || !r.body.MoveNext())
			{
				return;
			}
			r.wait = r.body.Current;
			r.frame = frameCount;
			r.due = now + ((r.wait as WaitForSeconds)?.seconds ?? 0f);
			routines.Add(r);
		}

		internal static void Send(IEnumerable<GameObject> chain, string method, object value, SendMessageOptions options)
		{
			object[] args = value == null ? new object[0] : new[] { value };
			bool received = false;
			foreach (GameObject g in chain.Where(g => g.activeInHierarchy).ToList())
			{
				foreach (Component c in g.components.ToList())
				{
					received |= Call(c, method, args);
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
			{
				Debug.LogError("SendMessage " + method + " has no receiver!");
			}
		}

		/// <summary>
		/// Calls the method of that name, public or not, passing the value where the method takes one
		/// (converted to its parameter type); an exception is logged, as Unity does.
		/// </summary>
		internal static bool Call(object target, string name, params object[] args)
		{
			MethodInfo m = Method(target.GetType(), name, args.Length) ?? Method(target.GetType(), name, 0);
			if (m == null)
			{
				return false;
			}
			try
			{
				ParameterInfo[] ps = m.GetParameters();
				// The value is converted with Convert.ChangeType, so the string "100" reaches a
				// float parameter as 100. Unity's SendMessage does no conversion and reports a
				// call with the wrong parameter type.
				object arg = ps.Length == 0 || ps[0].ParameterType.IsInstanceOfType(args[0]) ? args.FirstOrDefault() : Convert.ChangeType(args[0], ps[0].ParameterType, CultureInfo.InvariantCulture);
				object result = m.Invoke(target, ps.Length == 0 ? null : new[] { arg });
				if (result is IEnumerator routine && target is MonoBehaviour mb)
				{
					mb.StartCoroutine(routine);
				}
			}
			catch (Exception e)
			{
				Debug.LogError((e.InnerException ?? e).ToString());
			}
			return true;
		}

		private static MethodInfo Method(Type type, string name, int count)
		{
			if (!methods.TryGetValue((type, name, count), out MethodInfo found))
			{
				for (Type t = type; t != null && found == null; t = t.BaseType)
				{
					found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(m => m.Name == name && m.GetParameters().Length == count);
				}
				methods[(type, name, count)] = found;
			}
			return found;
		}
	}

	public static class Time
	{
		public static float deltaTime;

		public static float unscaledDeltaTime;

		public static float timeScale = 1f;

		/// <summary>Scaled seconds since the start.</summary>
		public static float time => (float)Engine.now;
	}

	public static class Input
	{
		/// <summary>True in the frame after the host presses the key.</summary>
		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.keys.Contains(key);
		}
	}

	public static class Application
	{
		public static int loadedLevel => Engine.scenes.IndexOf(Engine.sceneName);

		/// <summary>The scene loads at the end of the frame.</summary>
		public static void LoadLevel(int index)
		{
			Engine.requested = Engine.scenes[index];
		}

		/// <summary>Progress climbs to 0.9 over a few frames and waits there until activation is allowed.</summary>
		public static AsyncOperation LoadLevelAsync(string name)
		{
			return Engine.loading = new AsyncOperation { scene = name };
		}

		public static void Quit()
		{
			// This only sets the public Engine.quit flag. Unity closes the running player and
			// ignores the call in the editor.
			Engine.quit = true;
		}
	}

	public class AsyncOperation
	{
		internal string scene;

		public float progress;

		public bool isDone;

		public bool allowSceneActivation = true;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
