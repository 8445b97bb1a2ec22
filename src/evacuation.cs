/*
 * Offers a paid evacuation button when AI control is active and the cooldown has nearly run out;
 * pressing it moves this object to a fixed spot, charges 100 and requests an ad.
 */
using UnityEngine;

public class evacuation : MonoBehaviour
{
	public bool evac=true;
	public Texture2D button_evacu;
	bool ai_contr;
	public float reloadtime;
	
	void Update()
	{
		if(reloadtime>0f)
		{
			reloadtime-=Time.deltaTime;
		}
		
		ai_contr=ai_control.ai_controlate;
		
	}
	
	void OnGUI()
	{
		if(evac&&reloadtime<=1f&&ai_contr)
		{
			
			if (GUI.Button(new Rect(Screen.width-90,210,80,80), button_evacu, string.Empty))
			{
				gameObject.transform.localPosition= new Vector3(205f,-16.8f,1992f);
				gameObject.transform.localRotation=Quaternion.identity;
				money.money1-=100f;
				reloadtime+=60.0f;
				rotator_reclam.reclam_on_hard=true;
			}
		
		}
	}
}
