// The rules, branches and error paths that the jobs rest on.
using UnityEngine;
using Xunit;
using static Game;

public class RuleTests
{
	[Fact]
	public void HudClampsCrystalsAndMovesTheIconForThreeDigits()
	{
		Start();
		money.crystal1 = 5000;
		Host.Wait(Host.Step);
		// 5000 is shown as 999 and the icon moves to 710; -3 is shown as 0.
		Assert.True(Drawn("Алмазы: 999"));
		Assert.Contains(Engine.Drawn, c => c.image != null && c.image.name == "GUIGarage_crystal" && c.rect.x == 710);
		money.crystal1 = -3;
		Host.Wait(Host.Step);
		Assert.True(Drawn("Алмазы: 0"));
	}

	[Fact]
	public void EachPickupRollRemovesOrShowsACoinOrACrystal()
	{
		Start();
		Restart(seed: 4); // coin1 rolls 80, coin2 98, coin5 is removed
		Assert.True(Obj("coin1/coin").active && !Obj("coin1/crystal").active);
		Assert.True(Obj("coin2/crystal").active && !Obj("coin2/coin").active);
		Assert.Null(GameObject.Find("coin5"));
		Do("enter coin2 car03");
		// car03 picking up a crystal adds one crystal and leaves the money unchanged.
		Assert.Equal(1, money.crystal1);
		Assert.Equal(1000, money.money1);
	}

	[Fact]
	public void PurchasesTakeAnExactBalanceAndOpenTheShopWhenShort()
	{
		Start();
		money.money1 = 900;
		money.crystal1 = 2;
		Do("enter tuning car01");
		Host.Wait(Host.Step);
		Click(480, 345); // spoiler for 900 $
		// An exact balance is enough: 900 - 900 leaves 0 and stores level 1 for the spoiler.
		Assert.Equal(0, money.money1);
		Assert.True(Obj("car01/spoiler").active);
		Assert.Equal(1, PlayerPrefs.GetFloat("car01_spoilerLVL"));
		// Two crystals are short of three, so the shop opens, nothing is taken, the part stays off
		// and no level key is written.
		Click(580, 510); // air intakes for 3 crystals
		Assert.True(shop.shop_active);
		Assert.Equal(2, money.crystal1);
		Assert.False(Obj("car01/air").active);
		Assert.False(PlayerPrefs.HasKey("car01_airLVL"));

		money.money1 = 2499;
		Do("enter buy_car02 car01");
		Host.Wait(Host.Step);
		Press("Audi - 2500$ ");
		// 2499 is one short of 2500, so the balance, the garage flag and the buy trigger all stay
		// as they were.
		Assert.Equal(2499, money.money1);
		Assert.False(Get<menugarage>("menu_garage").car002);
		Assert.NotNull(Obj("buy_car02"));
	}

	[Fact]
	public void LowFuelIsToppedUpAndFallenCarsAreLiftedOnStart()
	{
		Start();
		PlayerPrefs.SetFloat("car01_benzin", 1);
		PlayerPrefs.SetFloat("car02_benzin", 1.5f);
		PlayerPrefs.SetFloat("car03posY", -20);
		PlayerPrefs.SetFloat("car04posY", -19.9f);
		Restart();
		// Saved fuel of 1 comes back as 11, while 1.5 is kept.
		Near(11, Get<CarControllerV2>("car01").Benzin);
		Near(1.5f, Get<CarControllerV2>("car02").Benzin);
		// A saved y of -20 comes back as -13, while -19.9 is kept.
		Near(-13, Local("car03").y);
		Near(-19.9f, Local("car04").y);
	}

	[Fact]
	public void NothingIsSavedWhileTheGarageIsOpen()
	{
		Start();
		Press("button_garage");
		Host.Wait(5);
		// Five seconds with the garage open write no coins key; within 4.5 seconds after leaving
		// it, one is written.
		Assert.False(PlayerPrefs.HasKey("coins"));
		Press("GUIGarage_exit");
		Host.Wait(4.5f);
		Assert.True(PlayerPrefs.HasKey("coins"));
	}

	[Fact]
	public void Car04SuspensionComesBackAtTheHeightBought()
	{
		Start();
		// "Поднять", then "Опустить"
		foreach ((float buttonY, float height) in new[] { (425f, -0.625f), (495f, -0.693f) })
		{
			Do("enter tyres car04");
			Host.Wait(Host.Step);
			Click(400, buttonY);
			Near(height, Local("car04/wheelcol").y);
			Restart();
			Near(height, Local("car04/wheelcol").y);
		}
	}

	[Fact]
	public void PoliceWreckTakesHardHitsAndPaysFiveHundred()
	{
		Start();
		Do("spawn police");
		Host.Wait(Host.Step);
		ai_b police = Get<ai_b>("police");
		Do("hit police 20");
		// A hit of 20 leaves 30, but a hit of 30 takes only 2, leaving 28.
		Assert.Equal(30, police.CurHealth);
		Do("hit police 30");
		Assert.Equal(28, police.CurHealth);
		// Five hits of 60 wreck the police car; the next frame pauses time and turns off the money
		// component until the arrest button pays 500.
		for (int i = 0; i < 5; i++) Do("hit police 60");
		Host.Wait(Host.Step);
		Assert.Equal(0, Time.timeScale);
		Assert.False(Get<money>("Main Camera").enabled);
		Press("button_arest");
		Assert.Equal(1500, money.money1);
		Assert.True(Get<money>("Main Camera").enabled);
	}

	[Fact]
	public void ArrestNeedsTheCarStoppedForTheWholeCountAndFinesWithoutABalanceCheck()
	{
		Start();
		money.money1 = 100;
		Do("spawn police");
		Host.Wait(3);
		ai_b police = Get<ai_b>("police");
		// Three seconds after the spawn, the arrest count stands near 7.
		Assert.InRange(police.aresttime, 6.9f, 7.1f);
		Do("axis Vertical 1");
		Host.Wait(Host.Step);
		// Moving the car resets the count to 5.
		Assert.Equal(5, police.aresttime);
		Do("axis Vertical 0");
		Host.Wait(4.8f);
		Assert.Equal(1, Time.timeScale);
		Host.Wait(0.5f);
		// After the stop, the count runs out between 4.8 and 5.3 seconds and time pauses.
		Assert.Equal(0, Time.timeScale);
		Press("button_arest");
		// The 500 fine takes 100 down to -400 without checking the balance, and the garage menu
		// opens.
		Assert.Equal(-400, money.money1);
		Assert.True(Obj("menu_garage").active);
	}

	[Fact]
	public void GarageBrowsingKeepsOneCarOnTheDisplaySpot()
	{
		Start();
		Vector3 spot = new Vector3(989.29f, -16.10f, 697.23f);
		OpenGarage(3);
		Near(spot, Local("car03"));
		// Paging on to car03 sends car01 and car02 to their city places.
		Near(new Vector3(-318.02f, -17, 900), Local("car01"));
		Near(new Vector3(1415.93f, -16.71f, 1942.24f), Local("car02"));
		Press("GUIGarage_back");
		Host.Wait(Host.Step);
		Near(new Vector3(-51.53f, -17, 952.19f), Local("car03"));
		// Paging back sends car03 to its own city place and puts car02 on the spot, 0.03 lower.
		Near(new Vector3(989.29f, -16.13f, 697.23f), Local("car02"));
	}

	[Fact]
	public void CrystalUnlockLastsAndTooFewCrystalsOpenTheShop()
	{
		Start();
		money.crystal1 = 44;
		OpenGarage(3);
		Press("GUIGarage_exit"); // car 3 costs 45
		Assert.True(shop.shop_active);
		// 44 crystals are one short of car 3's 45, so the shop opens and nothing is taken.
		Assert.Equal(44, money.crystal1);
		Press("GUIGarage_back");
		Host.Wait(Host.Step);
		Press("GUIGarage_exit"); // car 2 costs 30
		// Car 2 costs 30: 44 - 30 leaves 14, and only car 2 stays unlocked after the restart.
		Assert.Equal(14, money.crystal1);
		Restart();
		Assert.True(Get<menugarage>("menu_garage").car002);
		Assert.False(Get<menugarage>("menu_garage").car003);
	}

	[Fact]
	public void CarChangeKeepsOneSelectionAndTheCameraFollowsIt()
	{
		Start();
		CarChange.select_car04 = true;
		Host.Wait(Host.Step);
		// Setting one selection clears the others by the next frame, and the camera follows car04.
		Assert.True(CarChange.select_car04 && !CarChange.select_car01 && !CarChange.select_car02 && !CarChange.select_car03);
		Near(Obj("car04").transform.position + new Vector3(0, 3, -8), Obj("Main Camera").transform.position);
		CarChange.select_car01 = true;
		Host.Wait(Host.Step);
		Assert.True(CarChange.select_car01 && !CarChange.select_car04);
	}

	[Fact]
	public void AnEmptyTankGivesNoThrottleAndNeverGoesBelowZero()
	{
		Start();
		Get<CarControllerV2>("car01").Benzin = 0.05f;
		Do("axis Vertical -1");
		Host.Wait(1);
		Assert.Equal(0, Get<CarControllerV2>("car01").Benzin);
		// 0.05 fuel reaches 0 rather than going below it, and reverse throttle on an empty tank
		// leaves the car still.
		Near(Vector3.zero, Get<Rigidbody>("car01").velocity);
	}
}
