using UnityEngine;

public class Miss_check_rotate : MonoBehaviour {
	
	float rotate_y=0.0f;
	public float spin_speed=50.0f;
	
	// Update is called once per frame
	void Update () {
		// Angle keeps growing; at 50 per second one full turn takes 7.2 seconds.
		rotate_y += spin_speed*Time.deltaTime;
		transform.rotation = Quaternion.Euler(0.0f, rotate_y, 0.0f);
	}
}
