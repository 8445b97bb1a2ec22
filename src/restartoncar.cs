/*
 * One-shot GUI button that launches this object's rigidbody along its up axis at 10 units per
 * second.
 */
using UnityEngine;

public class restartoncar : MonoBehaviour {
	public Texture btnTexture;
	bool time_left=true;
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI()
	{
		if(time_left)
		{
			if(GUI.Button(new Rect(10,10,80,80),btnTexture))
			{
			rigidbody.velocity=transform.up*10.0f;
			time_left=false;
			}
		}
	}
}
