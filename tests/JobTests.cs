// One short test for each job of the game, run through the example host.
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;
using static Game;

public class JobTests
{
	[Fact]
	public void LoadingScreenFadesShowsAHintAndLoadsTheCityOnce()
	{
		PlayerPrefs.DeleteAll();
		Host.Start();
		List<int> loads = new List<int>();
		// Records each level number and still builds the scene through Scenes.Build, so the check
		// at the end can show the city level was loaded exactly once.
		Engine.LevelBuilder = n => { loads.Add(n); Scenes.Build(n); };
		GUITexture fade = Get<GUITexture>("loading");
		Host.Wait(1);
		// One second in, the loading texture's alpha stands near 0.7; two seconds later it is
		// lower.
		Near(0.7f, fade.color.a);
		Host.Wait(2);
		Assert.True(fade.color.a < 0.7f);
		Host.Wait(0.6f);
		Assert.True(Drawn("ЗАГРУЗКА . . ."));
		// The hint is a non-empty Label at x = Screen.width / 2 - 160, y = 15, drawn beside a
		// load_help image.
		Assert.Contains(Engine.Drawn, c => c.kind == "Label" && c.rect.x == Screen.width / 2 - 160 && c.rect.y == 15 && !string.IsNullOrEmpty(c.text));
		Assert.Contains(Engine.Drawn, c => c.image != null && c.image.name.StartsWith("load_help"));
		Host.Wait(2);
		Assert.Equal(new[] { 1 }, loads);
		Assert.NotNull(GameObject.Find("Main Camera"));
	}

	[Fact]
	public void HudShowsMoneyAndCrystalsWithTheIconMovedByDigits()
	{
		Start();
		Assert.True(Drawn("Деньги: 1000 $") && Drawn("Алмазы: 0"));
		money.crystal1 = 12;
		Host.Wait(Host.Step);
		Assert.True(Drawn("Алмазы: 12"));
		// With a two-digit count the crystal icon sits at x = 690; RuleTests shows it at 710 for
		// three digits.
		Assert.Contains(Engine.Drawn, c => c.image != null && c.image.name == "GUIGarage_crystal" && c.rect.x == 690);
	}

	[Fact]
	public void PickupSpinsAndPaysOnce()
	{
		Start();
		Restart(seed: 4); // coin1 rolls 80: a coin
		float before = Obj("coin1").transform.rotation.eulerAngles.y;
		Host.Wait(0.5f);
		// Half a second adds 25 degrees of yaw, which is 50 degrees a second.
		Near(before + 25, Obj("coin1").transform.rotation.eulerAngles.y);
		Do("enter coin1 car01");
		// A coin pays from 40 to 89, so 1000 becomes 1040 to 1089; the pickup is gone one frame
		// later.
		Assert.InRange(money.money1, 1040, 1089);
		Host.Wait(Host.Step);
		Assert.Null(GameObject.Find("coin1"));
	}

	[Fact]
	public void SaveWritesEveryFewSecondsAndTheNextStartRestores()
	{
		Start();
		money.money1 = 1234;
		money.crystal1 = 5;
		Do("move car01 0 17 100");
		// Four and a half seconds are enough for at least one save to reach PlayerPrefs.txt.
		Host.Wait(4.5f);
		Assert.Contains("coins=1234", File.ReadAllText("PlayerPrefs.txt"));
		Restart();
		Assert.Equal(1234, money.money1);
		Assert.Equal(5, money.crystal1);
		Near(new Vector3(0, 0, 100), Local("car01"));
	}

	[Fact]
	public void LoadPlacesTheOtherCarsFromTheirSavedPositions()
	{
		Start();
		// With no saved position, car05 starts at its scene place.
		Near(new Vector3(0, 0, 16.2f), Local("city/car05"));
		PlayerPrefs.SetFloat("car06posX", 10);
		PlayerPrefs.SetFloat("car06posY", -17);
		PlayerPrefs.SetFloat("car06posZ", 30);
		Restart();
		// car06 comes back exactly as saved; its y of -17 is not lifted, as only lower values such
		// as -20 are (see RuleTests).
		Near(new Vector3(10, -17, 30), Local("city/car06"));
		Near(new Vector3(1252.667f, -17.66305f, 2145.243f), Local("city/car07"));
	}

	[Fact]
	public void BuyingACarInTheCityUnlocksItForGood()
	{
		Start();
		money.money1 = 2500;
		// car02 entering the trigger draws no buy button; only car01 entering it does.
		Do("enter buy_car02 car02");
		Host.Wait(Host.Step);
		Assert.False(Drawn("Audi - 2500$ "));
		Do("enter buy_car02 car01");
		Host.Wait(Host.Step);
		string log = Log(() => { Press("Audi - 2500$ "); Host.Wait(Host.Step); });
		// 2500 - 2500 leaves 0, and the purchase also shows a video ad in the log.
		Assert.Equal(0, money.money1);
		Assert.True(Get<menugarage>("menu_garage").car002);
		Assert.Contains("AdColony: video shown", log);
		// The test expects Host.Find to throw ArgumentException once the object is gone, before
		// and after a restart.
		Assert.Throws<System.ArgumentException>(() => Obj("buy_car02"));
		Restart();
		Assert.True(Get<menugarage>("menu_garage").car002);
		Assert.Throws<System.ArgumentException>(() => Obj("buy_car02"));
	}

	[Fact]
	public void GarageUnlocksAndHandsControlToTheChosenCar()
	{
		Start();
		money.crystal1 = 30;
		OpenGarage(1);
		// Opening the garage turns off car01's controller, turns off its EngineSound and puts
		// car01 on the display spot.
		Assert.False(Get<CarControllerV2>("car01").enabled);
		Assert.False(Obj("car01/EngineSound").active);
		Near(new Vector3(989.29f, -16.10f, 697.23f), Local("car01"));
		Press("GUIGarage_next");
		Host.Wait(Host.Step);
		// The next page puts car02 on the same spot, 0.03 lower.
		Near(new Vector3(989.29f, -16.13f, 697.23f), Local("car02"));
		Press("GUIGarage_exit"); // unlock for 30 crystals
		Assert.Equal(0, money.crystal1);
		Host.Wait(Host.Step);
		// The same button now reads "В город!" and leaves the garage, because car02 is unlocked.
		Press("GUIGarage_exit"); // "В город!"
		Host.Wait(Host.Step);
		Assert.True(Get<CarControllerV2>("car02").enabled);
		Assert.False(Get<CarControllerV2>("car01").enabled);
		// car01's EngineSound is active again, although car02 now has control.
		Assert.True(Obj("car01/EngineSound").active);
		Near(new Vector3(1415.93f, -16.71f, 1942.24f), Local("car02"));
		Assert.True(CarChange.select_car02 && !CarChange.select_car01);
		CarChange.select_car01 = true;
		Host.Wait(Host.Step);
		OpenGarage(1);
		// With car01 selected again, the garage opens on car01's page alone, so no back button is
		// drawn.
		Assert.False(Drawn("GUIGarage_back")); // car 1's page alone, not car 2's as well
	}

	[Fact]
	public void PaintShopSellsAColourThatIsRestored()
	{
		Start();
		Do("enter paint car01");
		Host.Wait(Host.Step);
		// 1000 - 150 leaves 850.
		Click(460, 300); // "Красный" for 150 $
		Color red = Get<color_change>("paint").redcolor;
		Assert.Equal(red, Get<color_change>("paint").car01mat.color);
		Assert.Equal(850, money.money1);
		Restart();
		Assert.Equal(red, Get<color_change>("paint").car01mat.color);
	}

	[Fact]
	public void TyreShopFitsWheelsAndSuspensionThatAreRestored()
	{
		Start();
		Do("enter tyres car01");
		Host.Wait(Host.Step);
		Click(810, 385); // wheel set 2 for 300 $
		Click(400, 425); // "Поднять" for 150 $
		// 1000 - 300 - 150 leaves 550.
		Assert.Equal(550, money.money1);
		Restart();
		Assert.Equal("wheels2", Get<CarControllerV2>("car01").FrontLeftWheelT.parent.name);
		Assert.True(Obj("car01/wheels2").active && !Obj("car01/wheels1").active);
		// The raised wheel collider height of 0.06 survives the restart along with the wheel set.
		Near(0.06f, Local("car01/wheelcol").y);
	}

	[Fact]
	public void TuningShopBuysAndRemovesParts()
	{
		Start();
		Do("enter tuning car01");
		Host.Wait(Host.Step);
		Click(480, 345); // spoiler for 900 $
		Assert.True(Obj("car01/spoiler").active);
		Assert.Equal(100, money.money1);
		Host.Wait(Host.Step);
		Click(480, 345); // "Убрать"
		Assert.False(Obj("car01/spoiler").active);
		// Removing the spoiler gives no refund, so the balance stays at 100.
		Assert.Equal(100, money.money1);
		money.crystal1 = 2;
		Host.Wait(Host.Step);
		Click(900, 510); // window tint for 2 crystals
		Restart();
		Assert.Equal(Get<tuning_change>("tuning").tonirovka, Get<tuning_change>("tuning").car01_windowmat.color);
		// The removed spoiler stays off after the restart, while the tint bought for both crystals
		// is restored.
		Assert.False(Obj("car01/spoiler").active);
	}

	[Fact]
	public void EscapingThePolicePaysAHundredAfterThePause()
	{
		Start();
		Do("spawn police");
		Host.Wait(0.5f);
		Do("move car01 -318 0 1100");
		Host.Wait(0.2f);
		// Reaching this spot with the police present pauses time and takes control from the car
		// until the arrest button is pressed.
		Assert.Equal(0, Time.timeScale);
		Assert.False(Get<CarControllerV2>("car01").enabled);
		Press("button_arest");
		Assert.Equal(1, Time.timeScale);
		// The escape reward is 100: 1000 becomes 1100, and time, the car and the camera run again.
		Assert.Equal(1100, money.money1);
		Assert.True(Get<CarControllerV2>("car01").enabled && Get<CamManager>("Main Camera").enabled);
		Host.Wait(Host.Step);
		Assert.Null(GameObject.Find("police"));
	}

	[Fact]
	public void EvacuationMovesTheCarForAHundredAndHidesAMinute()
	{
		Start();
		Press("button_evacu");
		Near(new Vector3(205, -16.8f, 1992), Local("car01"));
		// Evacuation costs 100 and puts the car at a fixed place.
		Assert.Equal(900, money.money1);
		Host.Wait(58);
		Assert.False(Drawn("button_evacu"));
		// The button is still hidden at 58 seconds and back by 59.5.
		Host.Wait(1.5f);
		Assert.True(Drawn("button_evacu"));
	}

	[Fact]
	public void RestartButtonSendsTheCarUpOnce()
	{
		Start();
		Press("btnTexture");
		Near(new Vector3(0, 10, 0), Get<Rigidbody>("car01").velocity);
		Host.Wait(Host.Step);
		// The button is no longer drawn one frame after the press.
		Assert.False(Drawn("btnTexture"));
	}

	[Fact]
	public void AdRequestsAreHandledOnceAndVideosPay()
	{
		Start();
		string log = Log(() =>
		{
			// The flag is set again every frame for 20 frames; afterwards it is false, and both a
			// video and an interstitial appear in the log.
			for (int i = 0; i < 20; i++) { rotator_reclam.reclam_on_hard = true; Host.Wait(Host.Step); }
		});
		Assert.False(rotator_reclam.reclam_on_hard);
		Assert.Contains("AdColony: video shown", log);
		Assert.Contains("AdMob: interstitial shown", log);
		rotator_reclam.reclam_money_on = true;
		rotator_reclam.reclam_briliant_on = true;
		Host.Wait(Host.Step);
		// The money video pays 300 and the crystal video pays 1.
		Assert.Equal(1300, money.money1);
		Assert.Equal(1, money.crystal1);
	}

	[Fact]
	public void ShopOpensWhenMoneyIsShortAndItsVideosPay()
	{
		Start();
		money.money1 = 100;
		Do("enter paint car01");
		Host.Wait(Host.Step);
		Click(460, 300);
		// 100 $ is short of the 150 $ paint, so the shop opens instead.
		Assert.True(shop.shop_active);
		Host.Wait(Host.Step);
		Press("GUIShop_buymoney");
		Press("GUIShop_buycry");
		Host.Wait(Host.Step);
		// 100 + 300 from the money video gives 400.
		Assert.Equal(400, money.money1);
		Assert.Equal(1, money.crystal1);
		Press("GUIShop_close");
		Host.Wait(Host.Step);
		Assert.False(Drawn("GUIShop_close"));
	}

	[Fact]
	public void DrivingBurnsFuelTurnsTheFittedWheelsAndTheCameraFollows()
	{
		Start();
		Do("axis Vertical 1");
		Host.Wait(2);
		// Two seconds of full throttle leave 98 fuel and a speed of 20 straight ahead.
		Near(98, Get<CarControllerV2>("car01").Benzin);
		Near(new Vector3(0, 0, 20), Get<Rigidbody>("car01").velocity);
		Assert.NotEqual(Quaternion.identity, Obj("car01/wheels1/FL").transform.localRotation);
		// Only the fitted set, wheels1, turns; the hidden wheels2 stay at identity.
		Assert.Equal(Quaternion.identity, Obj("car01/wheels2/FL").transform.localRotation);
		Transform cam = Obj("Main Camera").transform;
		// The camera sits 3 up and 8 behind the car in world space.
		Near(Obj("car01").transform.position + new Vector3(0, 3, -8), cam.position);
	}

	[Fact]
	public void MarkerSpinsFiftyDegreesASecond()
	{
		Start();
		float before = Obj("marker").transform.rotation.eulerAngles.y;
		Host.Wait(1);
		// The modulo matches eulerAngles.y, which lies between 0 and 360.
		Near((before + 50) % 360, Obj("marker").transform.rotation.eulerAngles.y);
	}
}
