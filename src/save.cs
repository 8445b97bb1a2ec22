/*
 * Loads the player's money, crystals, and the fuel and positions of four cars from PlayerPrefs at
 * start, then autosaves the same values every 4.5 seconds. Start writes the loaded values into the
 * static money fields and each car's CarControllerV2 component and places the cars. Only after
 * that does it launch the Save coroutine, so the first write happens 4.5 seconds after load.
 * Saving is skipped while the menugarage component reports garage as true. The position keys are
 * the same ones load.cs reads.
 */
using UnityEngine;
using System.Collections;

public class save : MonoBehaviour 
{
	public Transform car01;
	public Transform car02;
	public Transform car03;
	public Transform car04;

	public GameObject menugarage;
	
	/// <summary>
	/// Cached positions, filled from PlayerPrefs in Start and refreshed from the transforms just
	/// before each save.
	/// </summary>
	private Vector3 PosCar01;
	private Vector3 PosCar02;
	private Vector3 PosCar03;
	private Vector3 PosCar04;

	int random_reclam;
	
	void Start () 
	{
	
		// These overwrite the static initial values in money, so a missing key resets money to
		// 1000 and crystals to 0.
		if(PlayerPrefs.HasKey ("coins")){
			money.money1 = PlayerPrefs.GetFloat("coins");
		} else{
			money.money1 = 1000f;	
		}
		
		if(PlayerPrefs.HasKey ("briliant")){
			money.crystal1 = PlayerPrefs.GetFloat("briliant");
		} else{
			money.crystal1 = 0f;	
		}
		
		//BENZIN
		
		if(PlayerPrefs.HasKey ("car01_benzin")){
			car01.GetComponent<CarControllerV2>().Benzin = PlayerPrefs.GetFloat("car01_benzin");
		} else{
			car01.GetComponent<CarControllerV2>().Benzin = 100f;	
		}
		// A tank at or below 1 gets 10 added, so a saved 0.4 loads as 10.4; a value above 1 is
		// kept as saved.
		if(car01.GetComponent<CarControllerV2>().Benzin<=1f)
		{
			car01.GetComponent<CarControllerV2>().Benzin=car01.GetComponent<CarControllerV2>().Benzin+10f;
		}
		
		
		if(PlayerPrefs.HasKey ("car02_benzin")){
			car02.GetComponent<CarControllerV2>().Benzin = PlayerPrefs.GetFloat("car02_benzin");
		} else{
			car02.GetComponent<CarControllerV2>().Benzin = 100f;	
		}
		if(car02.GetComponent<CarControllerV2>().Benzin<=1f)
		{
			car02.GetComponent<CarControllerV2>().Benzin=car02.GetComponent<CarControllerV2>().Benzin+10f;
		}
		
		
		if(PlayerPrefs.HasKey ("car03_benzin")){
			car03.GetComponent<CarControllerV2>().Benzin = PlayerPrefs.GetFloat("car03_benzin");
		} else{
			car03.GetComponent<CarControllerV2>().Benzin = 100f;	
		}
		if(car03.GetComponent<CarControllerV2>().Benzin<=1f)
		{
			car03.GetComponent<CarControllerV2>().Benzin=car03.GetComponent<CarControllerV2>().Benzin+10f;
		}
		
		
		if(PlayerPrefs.HasKey ("car04_benzin")){
			car04.GetComponent<CarControllerV2>().Benzin = PlayerPrefs.GetFloat("car04_benzin");
		} else{
			car04.GetComponent<CarControllerV2>().Benzin = 100f;	
		}
		if(car04.GetComponent<CarControllerV2>().Benzin<=1f)
		{
			car04.GetComponent<CarControllerV2>().Benzin=car04.GetComponent<CarControllerV2>().Benzin+10f;
		}
		
		
		// Unlike load.cs, missing keys fall back to a different set of default coordinates here.
		if(PlayerPrefs.HasKey ("car01posX")){
			PosCar01.x = PlayerPrefs.GetFloat("car01posX");
		} else{
			PosCar01.x = -318.02f;
		}

		if(PlayerPrefs.HasKey ("car01posY")){
			PosCar01.y = PlayerPrefs.GetFloat("car01posY");
		} else{
			PosCar01.y =-17.0f;	
		}

		if(PlayerPrefs.HasKey ("car01posZ")){
			PosCar01.z = PlayerPrefs.GetFloat("car01posZ");
		} else{
			PosCar01.z = 900.0f;	
		}


		if(PlayerPrefs.HasKey ("car02posX")){
			PosCar02.x = PlayerPrefs.GetFloat("car02posX");
		} else{
			PosCar02.x = 1415.93f;
		}

		if(PlayerPrefs.HasKey ("car02posY")){
			PosCar02.y = PlayerPrefs.GetFloat("car02posY");
		} else{
			PosCar02.y =-16.71f;	
		}

		if(PlayerPrefs.HasKey ("car02posZ")){
			PosCar02.z = PlayerPrefs.GetFloat("car02posZ");
		} else{
			PosCar02.z = 1942.24f;	
		}


		if(PlayerPrefs.HasKey ("car03posX")){
			PosCar03.x = PlayerPrefs.GetFloat("car03posX");
		} else{
			PosCar03.x = -51.53f;
		}

		if(PlayerPrefs.HasKey ("car03posY")){
			PosCar03.y = PlayerPrefs.GetFloat("car03posY");
		} else{
			PosCar03.y =-17.0f;	
		}

		if(PlayerPrefs.HasKey ("car03posZ")){
			PosCar03.z = PlayerPrefs.GetFloat("car03posZ");
		} else{
			PosCar03.z = 952.19f;	
		}


		if(PlayerPrefs.HasKey ("car04posX")){
			PosCar04.x = PlayerPrefs.GetFloat("car04posX");
		} else{
			PosCar04.x = 64.8f;
		}

		if(PlayerPrefs.HasKey ("car04posY")){
			PosCar04.y = PlayerPrefs.GetFloat("car04posY");
		} else{
			PosCar04.y =-17.0f;	
		}

		if(PlayerPrefs.HasKey ("car04posZ")){
			PosCar04.z = PlayerPrefs.GetFloat("car04posZ");
		} else{
			PosCar04.z = 1801.78f;	
		}

		// A saved Y of -20 or lower is replaced by -13 with X and Z kept, so (64.8, -25, 1801.78)
		// becomes (64.8, -13, 1801.78).
		if(PosCar01.y> -20.0f)
		{
		car01.transform.localPosition = PosCar01;
		}
		else
		{
		car01.transform.localPosition = new Vector3(PosCar01.x, -13.0f,PosCar01.z);
			}
		if(PosCar02.y> -20.0f)
		{
		car02.transform.localPosition = PosCar02;
		}
		else
		{
		car02.transform.localPosition = new Vector3(PosCar02.x, -13.0f,PosCar02.z);
			}
		if(PosCar03.y> -20.0f)
		{
		car03.transform.localPosition = PosCar03;
		}
		else
		{
		car03.transform.localPosition = new Vector3(PosCar03.x, -13.0f,PosCar03.z);
			}
		if(PosCar04.y> -20.0f)
		{
		car04.transform.localPosition = PosCar04;
		}
		else
		{
		car04.transform.localPosition = new Vector3(PosCar04.x, -13.0f,PosCar04.z);
			}
		// The coroutine is started by name, so the string must match the method name, and
		// StopCoroutine("Save") can end it.
		StartCoroutine("Save");	
	}


	/// <summary>
	/// Runs for the life of this component; the wait comes first in each loop, so nothing is
	/// written on the frame Start runs.
	/// </summary>
	IEnumerator Save() 
	{
		while (true) 
		{
			yield return new WaitForSeconds( 4.5f );
			// GetComponent runs every 4.5 seconds, and a true garage flag suppresses the whole
			// save, including money and fuel.
			if(menugarage.GetComponent<menugarage>().garage)
			{
			}
			else
			{
				PosCar01 = car01.transform.localPosition;
				PosCar02 = car02.transform.localPosition;
				PosCar03 = car03.transform.localPosition;
				PosCar04 = car04.transform.localPosition;
				
				PlayerPrefs.SetFloat("coins", money.money1);
				PlayerPrefs.SetFloat("briliant", money.crystal1);
				
	PlayerPrefs.SetFloat("car01_benzin", car01.GetComponent<CarControllerV2>().Benzin);
				PlayerPrefs.SetFloat("car02_benzin", car02.GetComponent<CarControllerV2>().Benzin);
				PlayerPrefs.SetFloat("car03_benzin", car03.GetComponent<CarControllerV2>().Benzin);
				PlayerPrefs.SetFloat("car04_benzin", car04.GetComponent<CarControllerV2>().Benzin);

				PlayerPrefs.SetFloat("car01posX", PosCar01.x);
				PlayerPrefs.SetFloat("car01posY", PosCar01.y);
				PlayerPrefs.SetFloat("car01posZ", PosCar01.z);

				PlayerPrefs.SetFloat("car02posX", PosCar02.x);
				PlayerPrefs.SetFloat("car02posY", PosCar02.y);
				PlayerPrefs.SetFloat("car02posZ", PosCar02.z);

				PlayerPrefs.SetFloat("car03posX", PosCar03.x);
				PlayerPrefs.SetFloat("car03posY", PosCar03.y);
				PlayerPrefs.SetFloat("car03posZ", PosCar03.z);

				PlayerPrefs.SetFloat("car04posX", PosCar04.x);
				PlayerPrefs.SetFloat("car04posY", PosCar04.y);
				PlayerPrefs.SetFloat("car04posZ", PosCar04.z);
				
				// Flushes all the SetFloat calls above to disk together; without it they may stay
				// pending until the application quits normally.
				PlayerPrefs.Save();
				
				Debug.Log("Save_stats");
			}
		}
	}
}
