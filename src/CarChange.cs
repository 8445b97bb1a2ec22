using UnityEngine;

/// <summary>
/// Which of the four cars is the player's. The garage sets the chosen car's flag without clearing
/// the other three; Update then makes that car the current one and clears the rest, so only one
/// flag stays set. Car 1 is the player's from the start.
/// </summary>
public class CarChange : MonoBehaviour {

	public static bool select_car01 = true;
	public static bool select_car02;
	public static bool select_car03;
	public static bool select_car04;

	int current_car = 1;

	void Update () {
		if (select_car01 && current_car != 1) Select(1);
		if (select_car02 && current_car != 2) Select(2);
		if (select_car03 && current_car != 3) Select(3);
		if (select_car04 && current_car != 4) Select(4);
	}

	void Select (int car) {
		current_car = car;
		select_car01 = car == 1;
		select_car02 = car == 2;
		select_car03 = car == 3;
		select_car04 = car == 4;
	}
}
