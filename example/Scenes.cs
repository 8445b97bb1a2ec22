// The two scenes of the game as the engine would load them: objects, components and the values
// set in the inspector. Textures and fonts are blank placeholders named after their field.
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	public static void Build(int level)
	{
		if (level == 0)
		{
			GameObject loading = new GameObject("loading");
			loading.AddComponent<GUITexture>();
			loadlevel l = loading.AddComponent<loadlevel>();
			l.load_helps = new Texture2D[] { new Texture2D("load_help1"), new Texture2D("load_help2"), new Texture2D("load_help3") };
			Fill(l);
			return;
		}

		// Created first so that save's Start, which lifts cars that fell too low, runs after it.
		GameObject loader = new GameObject("load");

		GameObject cam = new GameObject("Main Camera") { tag = "MainCamera" };
		cam.AddComponent<Camera>();
		cam.AddComponent<AudioListener>();
		cam.AddComponent<CamManager>();
		Fill(cam.AddComponent<money>());
		save save = cam.AddComponent<save>();
		cam.AddComponent<rotator_reclam>();
		cam.AddComponent<ai_control>();
		cam.AddComponent<CarChange>();
		Fill(cam.AddComponent<shop>());

		GameObject garage = new GameObject("menu_garage");
		menugarage menu = garage.AddComponent<menugarage>();
		GameObject mobile = new GameObject("mobileGUI");

		// The cars' and pickups' positions are local to this parent: a local height of -17 is on the ground, and
		// -20 (world -3) is where ai_b and save take a car for fallen.
		GameObject city = new GameObject("city");
		city.transform.position = new Vector3(0, 17, 0);
		GameObject[] cars = new GameObject[5];
		for (int i = 1; i <= 4; i++) (cars[i] = Car(i)).transform.parent = city.transform;
		cars[1].AddComponent<restartoncar>().btnTexture = new Texture2D("btnTexture");

		load load = loader.AddComponent<load>();
		save.menugarage = garage;
		menu.mobileGUI = mobile;
		menu.camera = cam;
		Fill(menu);

		GameObject paint = Trigger("paint");
		color_change colors = paint.AddComponent<color_change>();
		colors.redcolor = new Color(0.8f, 0.05f, 0.05f);
		colors.bluecolor = new Color(0.05f, 0.15f, 0.8f);
		colors.greencolor = new Color(0.1f, 0.6f, 0.1f);
		colors.whitecolor = Color.white;
		colors.graycolor = new Color(0.5f, 0.5f, 0.5f);
		colors.blackcolor = new Color(0.02f, 0.02f, 0.02f);
		Fill(colors);
		trans_change tyres = Trigger("tyres").AddComponent<trans_change>();
		Fill(tyres);
		tuning_change tuning = Trigger("tuning").AddComponent<tuning_change>();
		tuning.akvarium = new Color(0.6f, 0.8f, 0.9f, 0.3f);
		tuning.tonirovka = new Color(0.05f, 0.05f, 0.05f, 0.9f);
		Fill(tuning);
		Trigger("buy_car02").AddComponent<buy_car02>().menu_garage = garage;
		Trigger("buy_car03").AddComponent<buy_car03>().menu_garage = garage;
		Trigger("buy_car04").AddComponent<buy_car04>().menu_garage = garage;

		for (int i = 1; i <= 4; i++)
		{
			string car = "car0" + i;
			Transform t = cars[i].transform;
			foreach (object script in new object[] { load, save, menu, colors, tyres, tuning })
				Set(script, script == load ? car + "prefab" : car, script is save || script is load ? (object)t : cars[i]);
			Set(colors, car + "mat", new Material(car + "_body"));
			Set(tyres, car + "_wheelcol", t.Find("wheelcol").gameObject);
			for (int k = 1; k <= 3; k++) Set(tyres, car + "wheel" + k, t.Find("wheels" + k).gameObject);
			foreach (string part in new[] { "spoiler", "truba", "truba_ex", "truba_ex2", "air" })
				Set(tuning, car + "_" + part, t.Find(part).gameObject);
			Set(tuning, car + "_windowmat", new Material(car + "_window") { color = tuning.akvarium });
		}
		for (int i = 5; i <= 7; i++) Set(load, "car0" + i + "prefab", Child(city, "car0" + i).transform);

		for (int i = 1; i <= 5; i++)
		{
			GameObject coin = Trigger("coin" + i);
			coin.transform.parent = city.transform;
			coin.transform.localPosition = new Vector3(1409.787f, -17f, 950f + 30f * i);
			moneta m = coin.AddComponent<moneta>();
			m.monetamodel = Child(coin, "coin");
			m.crystalmodel = Child(coin, "crystal");
		}
		new GameObject("marker").AddComponent<Miss_check_rotate>();
	}

	// A car as its prefab holds it. Only car01, the player's car at first, has its controls on.
	static GameObject Car(int i)
	{
		GameObject car = new GameObject("car0" + i) { tag = "car0" + i };
		car.AddComponent<Rigidbody>().mass = 1200;
		car.AddComponent<Collider>();
		CarControllerV2 controller = car.AddComponent<CarControllerV2>();
		controller.enabled = i == 1;
		evacuation evac = car.AddComponent<evacuation>();
		evac.enabled = i == 1;
		evac.button_evacu = new Texture2D("button_evacu");
		foreach (string name in new[] { "EngineSound", "SkidSound", "CrashSound", "wheelcol", "spoiler", "truba", "truba_ex", "truba_ex2", "air" })
			Child(car, name);
		Child(car, "target_police").transform.localPosition = new Vector3(0, 0.5f, -2.5f);
		string[] corners = { "FL", "FR", "RL", "RR" };
		for (int k = 0; k < 3; k++)
		{
			GameObject set = Child(car, "wheels" + (k + 1));
			set.active = k == 0;
			foreach (string corner in corners) Set(controller, corner + "WheelTransform" + k, Child(set, corner).transform);
		}
		controller.FrontLeftWheelT = controller.FLWheelTransform0;
		controller.FrontRightWheelT = controller.FRWheelTransform0;
		controller.RearLeftWheelT = controller.RLWheelTransform0;
		controller.RearRightWheelT = controller.RRWheelTransform0;
		return car;
	}

	// The police car as its prefab holds it, put just ahead of the player's car.
	public static GameObject SpawnPolice()
	{
		GameObject police = new GameObject("police") { tag = "police" };
		GameObject wheels = Child(police, "WheelColliders");
		ai_b ai = police.AddComponent<ai_b>();
		foreach (string corner in new[] { "fl", "fr", "rl", "rr" })
			Set(ai, corner + "WheelCollider", Child(wheels, "Wheel" + corner.ToUpper()).AddComponent<WheelCollider>());
		ai.COM1 = Child(police, "COM1").transform;
		ai.COM1.localPosition = new Vector3(0, -0.5f, 0.2f);
		ai.migalka = Child(police, "migalka");
		ai.migalka.active = false;
		ai.WheelColliders = wheels;
		ai.PoliceSkin = new GUISkin { name = "PoliceSkin" };
		ai.MaxHealth = ai.CurHealth = 30;
		ai.width = 30;
		ai.height = 40;
		Fill(ai);

		GameObject player = GameObject.Find(CarChange.select_car04 ? "car04" : CarChange.select_car03 ? "car03" : CarChange.select_car02 ? "car02" : "car01");
		police.transform.position = player.transform.position + player.transform.forward * 6f;
		police.transform.rotation = player.transform.rotation;
		return police;
	}

	static GameObject Trigger(string name)
	{
		GameObject zone = new GameObject(name);
		zone.AddComponent<Collider>();
		return zone;
	}

	static GameObject Child(GameObject parent, string name)
	{
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}

	static void Set(object target, string field, object value)
	{
		target.GetType().GetField(field).SetValue(target, value);
	}

	// Blank placeholders for the textures, fonts and skins left empty.
	static void Fill(object script)
	{
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (f.GetValue(script) != null) continue;
			if (f.FieldType == typeof(Texture2D)) f.SetValue(script, new Texture2D(f.Name));
			if (f.FieldType == typeof(Font)) f.SetValue(script, new Font(f.Name));
		}
	}
}
