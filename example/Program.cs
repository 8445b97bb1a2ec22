// The host: plays the engine's part. It builds the scenes, runs frames and hands the scripts the
// player's input, one command a line from standard input (see README.md).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host
{
	public const float Step = 0.1f;

	public static void Main()
	{
		Start();
		string line;
		while ((line = Console.ReadLine()) != null) Execute(line);
		// Unity writes PlayerPrefs when the game quits.
		PlayerPrefs.Save();
	}

	public static void Start()
	{
		Engine.LevelBuilder = Scenes.Build;
		Engine.LoadLevel(0);
	}

	public static void Execute(string line)
	{
		int hash = line.IndexOf('#');
		string[] a = (hash >= 0 ? line.Substring(0, hash) : line).Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0) return;
		try
		{
			switch (a[0])
			{
				case "wait": Wait(Number(a[1])); break;
				case "click": Engine.Click(Number(a[1]), Number(a[2])); Engine.Frame(Step); break;
				case "enter": Find(a[1]).SendMessage("OnTriggerEnter", Find(a[2]).GetComponent<Collider>()); break;
				case "exit": Find(a[1]).SendMessage("OnTriggerExit", Find(a[2]).GetComponent<Collider>()); break;
				case "hit": Find(a[1]).SendMessage("OnCollisionEnter", new Collision { relativeVelocity = new Vector3(0, 0, Number(a[2])) }); break;
				case "move": Find(a[1]).transform.position = new Vector3(Number(a[2]), Number(a[3]), Number(a[4])); break;
				case "axis": Engine.SetAxis(a[1], Number(a[2])); break;
				case "spawn" when a[1] == "police": Scenes.SpawnPolice(); break;
				case "screen": foreach (GUICall call in Engine.Drawn) Console.WriteLine(call); break;
				case "show": Show(Find(string.Join(" ", a.Skip(1)))); break;
				case "prefs": foreach (var kv in PlayerPrefs.All) Console.WriteLine(kv.Key + " = " + kv.Value.ToString(CultureInfo.InvariantCulture)); break;
				default: Console.WriteLine("unknown command: " + line.Trim()); break;
			}
		}
		catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
		{
			Console.WriteLine(e is ArgumentException ? e.Message : "bad arguments: " + line.Trim());
		}
	}

	public static void Wait(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds / Step); i++) Engine.Frame(Step);
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	// An object by name, or a path such as car04/wheelcol to a child.
	public static GameObject Find(string path)
	{
		string[] names = path.Split('/');
		Transform t = Engine.Objects.FirstOrDefault(o => o.name == names[0])?.transform;
		for (int i = 1; i < names.Length && t != null; i++) t = t.Find(names[i]);
		if (t == null) throw new ArgumentException("no object named " + path);
		return t.gameObject;
	}

	static void Show(GameObject o)
	{
		Transform t = o.transform;
		Console.WriteLine(o.name + " tag=" + o.tag + " active=" + o.active + " position=" + t.position + " local=" + t.localPosition + " rotation=" + t.rotation.eulerAngles);
		foreach (Transform child in t) Console.WriteLine("  child " + child.name + " active=" + child.gameObject.active);
		foreach (Component c in o.GetComponents<Component>().Where(c => !(c is Transform)))
		{
			var fields = c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).Where(f => f.DeclaringType != typeof(UnityEngine.Object));
			Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(" ", fields.Select(f => f.Name + "=" + Text(f.GetValue(c)))));
		}
	}

	static string Text(object v)
	{
		if (v == null) return "null";
		if (v is Transform t && t.parent != null) return t.parent.name + "/" + t.name;
		if (v is Array array) return "[" + string.Join(",", array.Cast<object>().Select(Text)) + "]";
		return Convert.ToString(v, CultureInfo.InvariantCulture);
	}
}
