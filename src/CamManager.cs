using UnityEngine;

/// <summary>
/// On the main camera: keeps the camera behind and above the car selected in CarChange, looking at
/// it. ai_b switches it off while its end screens are up.
/// </summary>
public class CamManager : MonoBehaviour {

	void LateUpdate () {
		GameObject car = null;
		if (CarChange.select_car01) car = GameObject.Find("car01");
		if (CarChange.select_car02) car = GameObject.Find("car02");
		if (CarChange.select_car03) car = GameObject.Find("car03");
		if (CarChange.select_car04) car = GameObject.Find("car04");

		if (car != null) {
			transform.position = car.transform.position - car.transform.forward * 8f + Vector3.up * 3f;
			transform.rotation = Quaternion.LookRotation(car.transform.position - transform.position);
		}
	}
}
