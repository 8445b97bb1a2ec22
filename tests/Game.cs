// Drives the game through the example host, the way a user does: frames, clicks, trigger enters.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
	// A fresh install: no PlayerPrefs, the scripts' static fields as a new process has them.
	public static void Start()
	{
		PlayerPrefs.DeleteAll();
		Reset();
		Host.Start();
		Host.Wait(4);
		Assert.NotNull(GameObject.Find("Main Camera"));
	}

	// The next start of the game: the statics start over, PlayerPrefs stay.
	public static void Restart(int? seed = null)
	{
		Reset();
		if (seed.HasValue) UnityEngine.Random.seed = seed.Value;
		Engine.LoadLevel(1);
		Host.Wait(Host.Step);
	}

	static void Reset()
	{
		money.money1 = 1000;
		money.crystal1 = 0;
		CarChange.select_car01 = true;
		CarChange.select_car02 = CarChange.select_car03 = CarChange.select_car04 = false;
		rotator_reclam.reclam_on_easy = rotator_reclam.reclam_on_hard = rotator_reclam.reclam_video_on = false;
		rotator_reclam.reclam_money_on = rotator_reclam.reclam_briliant_on = false;
		shop.shop_active = false;
		ai_control.ai_controlate = false;
		Time.timeScale = 1;
		Engine.SetAxis("Vertical", 0);
		Engine.SetAxis("Horizontal", 0);
	}

	public static void Do(string command) { Host.Execute(command); }
	public static GameObject Obj(string path) { return Host.Find(path); }
	public static T Get<T>(string path) where T : Component { return Host.Find(path).GetComponent<T>(); }
	public static Vector3 Local(string path) { return Host.Find(path).transform.localPosition; }

	public static void Click(float x, float y) { Do(FormattableString.Invariant($"click {x} {y}")); }

	// Clicks the middle of the nth button drawn in the last frame with this texture or text.
	public static void Press(string imageOrText, int n = 0)
	{
		GUICall b = Engine.Drawn.Where(c => c.kind == "Button" && (c.image != null ? c.image.name : c.text) == imageOrText).ElementAt(n);
		Click(b.rect.x + b.rect.width / 2, b.rect.y + b.rect.height / 2);
	}

	// Opens the garage and pages on to the given car (1 to 4).
	public static void OpenGarage(int page)
	{
		Press("button_garage");
		Host.Wait(Host.Step);
		for (int i = 1; i < page; i++)
		{
			Press("GUIGarage_next");
			Host.Wait(Host.Step);
		}
	}

	public static bool Drawn(string imageOrText)
	{
		return Engine.Drawn.Any(c => (c.image != null ? c.image.name : c.text) == imageOrText);
	}

	// What the scripts and the ad stand-ins write to the log while the action runs.
	public static string Log(Action action)
	{
		TextWriter old = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try { action(); } finally { Console.SetOut(old); }
		return log.ToString();
	}

	public static void Near(float expected, float actual) { Assert.InRange(actual, expected - 0.01f, expected + 0.01f); }
	public static void Near(Vector3 expected, Vector3 actual) { Assert.True(Vector3.Distance(expected, actual) < 0.01f, "expected " + expected + ", got " + actual); }
}
