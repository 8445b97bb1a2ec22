// Stand-in for the Unity engine: the frame loop, time, screen, input, PlayerPrefs and level loading.
// Engine is the host's side of it (Unity has no such class): the host builds levels, runs frames and
// hands in the player's clicks and axes through it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<GUICall> drawn = new List<GUICall>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static Vector2? click;
		static int pendingLevel = -1;
		static AsyncOperation pendingLoad;

		// Builds level n into the empty scene.
		public static Action<int> LevelBuilder;

		public static IReadOnlyList<GameObject> Objects { get { return objects; } }
		public static IReadOnlyList<GUICall> Drawn { get { return drawn; } }

		public static void SetAxis(string name, float value) { axes[name] = value; }

		// A mouse click at a GUI point (from the top left), taken during the next frame.
		public static void Click(float x, float y) { click = new Vector2(x, y); }

		// Throws the scene away and builds level n at once.
		public static void LoadLevel(int n)
		{
			foreach (GameObject o in objects) Kill(o);
			objects.Clear();
			destroyQueue.Clear();
			LevelBuilder(n);
		}

		internal static void RequestLevel(int n, AsyncOperation op) { pendingLevel = n; pendingLoad = op; }

		// One frame: Start, Update, coroutines, LateUpdate, one OnGUI pass, then the destroys.
		public static void Frame(float step)
		{
			Time.frameStep = step;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> all = Scripts();
			foreach (MonoBehaviour b in all) if (!b.started && b.Runs) { b.started = true; b.Call("Start"); }
			foreach (MonoBehaviour b in all) if (b.started && b.Runs) b.Call("Update");
			foreach (MonoBehaviour b in all)
				if (!b.destroyed && b.gameObject.activeInHierarchy)
					foreach (Coroutine c in b.coroutines.ToArray()) if (!c.done) c.Step();
			foreach (MonoBehaviour b in all) if (b.started && b.Runs) b.Call("LateUpdate");
			drawn.Clear();
			// Lower depth first: it lies on top and takes the click.
			foreach (MonoBehaviour b in all.Where(b => b.Has("OnGUI")).OrderBy(b => b.guiDepth).ToList())
			{
				if (!b.started || !b.Runs) continue;
				GUI.depth = 0;
				b.Call("OnGUI");
				b.guiDepth = GUI.depth;
			}
			click = null;
			foreach (Object o in destroyQueue.ToArray()) if (o is GameObject g) Kill(g);
			destroyQueue.Clear();
			objects.RemoveAll(o => o.destroyed);
			if (pendingLevel >= 0)
			{
				int n = pendingLevel;
				pendingLevel = -1;
				LoadLevel(n);
				pendingLoad.isDone = true;
			}
		}

		static List<MonoBehaviour> Scripts()
		{
			return objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
		}

		static void Kill(GameObject o)
		{
			o.destroyed = true;
			foreach (Component c in o.components) c.destroyed = true;
			foreach (Transform child in o.transform) Kill(child.gameObject);
		}

		internal static string Format(float v) { return (MathF.Round(v, 3) + 0f).ToString("0.###", CultureInfo.InvariantCulture); }
	}

	public static class Time
	{
		internal static float frameStep;
		internal static float time;
		public static float timeScale = 1;
		public static float deltaTime { get { return frameStep * timeScale; } }
	}

	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Input
	{
		public static float GetAxis(string axisName) { return Engine.axes.TryGetValue(axisName, out float v) ? v : 0; }
	}

	public static class Application
	{
		// The current scene goes at the end of this frame and the host builds level n in its place.
		public static AsyncOperation LoadLevelAsync(int n)
		{
			AsyncOperation op = new AsyncOperation();
			Engine.RequestLevel(n, op);
			return op;
		}
	}

	// Kept in a text file in the working directory, one "key=value" a line.
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, float> values;

		static Dictionary<string, float> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, float>();
				if (File.Exists(file))
					foreach (string line in File.ReadAllLines(file))
					{
						int i = line.LastIndexOf('=');
						if (i > 0) values[line.Substring(0, i)] = float.Parse(line.Substring(i + 1), CultureInfo.InvariantCulture);
					}
				return values;
			}
		}

		public static IEnumerable<KeyValuePair<string, float>> All { get { return Values.OrderBy(kv => kv.Key, StringComparer.Ordinal); } }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static float GetFloat(string key) { return Values.TryGetValue(key, out float v) ? v : 0; }
		public static void SetFloat(string key, float value) { Values[key] = value; }
		public static void DeleteAll() { Values.Clear(); }

		public static void Save()
		{
			File.WriteAllLines(file, All.Select(kv => kv.Key + "=" + kv.Value.ToString("R", CultureInfo.InvariantCulture)));
		}
	}
}
