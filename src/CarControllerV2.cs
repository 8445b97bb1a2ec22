using UnityEngine;

/// <summary>
/// Drives the player's car: throttle from the "Vertical" axis, steering from "Horizontal". The
/// throttle burns Benzin, and with none left the car gets no throttle. The four wheel slots are the
/// transforms that turn; trans_change points them at one of the three wheel sets.
/// </summary>
public class CarControllerV2 : MonoBehaviour {

	public float Benzin = 100f;

	public Transform FrontLeftWheelT;
	public Transform FrontRightWheelT;
	public Transform RearLeftWheelT;
	public Transform RearRightWheelT;

	public Transform FLWheelTransform0;
	public Transform FLWheelTransform1;
	public Transform FLWheelTransform2;
	public Transform FRWheelTransform0;
	public Transform FRWheelTransform1;
	public Transform FRWheelTransform2;
	public Transform RLWheelTransform0;
	public Transform RLWheelTransform1;
	public Transform RLWheelTransform2;
	public Transform RRWheelTransform0;
	public Transform RRWheelTransform1;
	public Transform RRWheelTransform2;

	float speed;
	float wheel_spin;

	void Update () {
		float throttle = Input.GetAxis("Vertical");
		float steer = Input.GetAxis("Horizontal");

		if (Benzin <= 0f) {
			throttle = 0f;
		}
		Benzin = Mathf.Max(0f, Benzin - Mathf.Abs(throttle) * Time.deltaTime);

		// 20 m/s (72 km/h) at full throttle; the car turns only while it moves.
		speed = throttle * 20f;
		transform.rotation = transform.rotation * Quaternion.Euler(0f, steer * throttle * 60f * Time.deltaTime, 0f);
		rigidbody.velocity = transform.forward * speed;

		wheel_spin += speed * 50f * Time.deltaTime;
		FrontLeftWheelT.localEulerAngles = new Vector3(wheel_spin, steer * 30f, 0f);
		FrontRightWheelT.localEulerAngles = new Vector3(wheel_spin, steer * 30f, 0f);
		RearLeftWheelT.localEulerAngles = new Vector3(wheel_spin, 0f, 0f);
		RearRightWheelT.localEulerAngles = new Vector3(wheel_spin, 0f, 0f);
	}
}
