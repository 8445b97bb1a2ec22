/*
 * Spinning pickup that rolls once on Start to either destroy itself or show a coin or crystal
 * model. When one of the four car tags enters its trigger, it pays the matching reward into the
 * static money totals.
 */
using UnityEngine;

public class moneta : MonoBehaviour {

	public GameObject monetamodel;
	public GameObject crystalmodel;

	float rotate_y=0.0f;
	public float random_chance;
	bool crystal_change;
	bool money_change;
	
	// Use this for initialization
	void Start () {
		crystalmodel.active=false;
		monetamodel.active=false;
		
		// The int overload returns 1 to 98 with the upper bound excluded: 1 to 30 destroys it (30
		// of 98), 31 to 97 shows a coin, and only 98 shows a crystal.
		random_chance=Random.Range(1,99);
		
		if(random_chance<=30)
		{
			Destroy(gameObject);
		}
		
		if(random_chance>=98)
		{
			crystalmodel.active=true;
			crystal_change=true;
		}
		
		if(random_chance>=31&&random_chance<=97)
		{
			monetamodel.active=true;
			money_change=true;
		}

	}
	
	// Update is called once per frame
	void Update () {
		// The spin is fixed at 50 degrees per second and scaled by deltaTime, so it does not
		// depend on frame rate.
		rotate_y += 50.0f*Time.deltaTime;
		transform.rotation = Quaternion.Euler(0.0f, rotate_y, 0.0f);
	}
	
	void OnTriggerEnter(Collider other)
	{
		// Only these four car tags collect. Destroy waits for the frame's end, so each pickup also
		// clears its flags and pays once.
		if(other.CompareTag ("car01"))
		{
			if(money_change)
			{
				// The int Range again excludes the top, so a coin adds 40 to 89.
				money.money1+=Random.Range(40,90);
			}
			if(crystal_change)
			{
				money.crystal1+=1.0f;
			}
			money_change=false;crystal_change=false;
			Destroy(gameObject);
		}
		
		if(other.CompareTag ("car02"))
		{
			if(money_change)
			{
				money.money1+=Random.Range(40,90);
			}
			if(crystal_change)
			{
				money.crystal1+=1.0f;
			}
			money_change=false;crystal_change=false;
			Destroy(gameObject);
		}
		
		if(other.CompareTag ("car03"))
		{
			if(money_change)
			{
				money.money1+=Random.Range(40,90);
			}
			if(crystal_change)
			{
				money.crystal1+=1.0f;
			}
			money_change=false;crystal_change=false;
			Destroy(gameObject);
		}
		
		if(other.CompareTag ("car04"))
		{
			if(money_change)
			{
				money.money1+=Random.Range(40,90);
			}
			if(crystal_change)
			{
				money.crystal1+=1.0f;
			}
			money_change=false;crystal_change=false;
			Destroy(gameObject);
		}
	}
}
