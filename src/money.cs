/*
 * Holds money and crystal counts as statics shared by other scripts and draws both as labels on
 * each GUI pass, with the crystal icon shifted right according to how many digits the crystal
 * count has.
 */
using UnityEngine;

public class money : MonoBehaviour {
	public static float money1=1000f;
	public static float crystal1;
	public Texture2D GUIGarage_crystal;
	
	private GUIStyle styleMoney = new GUIStyle();
	public float guiWidth;
	float crystalwidth;

	// Use this for initialization
	void Start () 
	{
		guiWidth=  Screen.width/2-200;
	}	
	
	// Update is called once per frame
	void Update () 
	{
		// Clamped every frame to 0 to 999; for example, 42 crystals picks width 690, placing the
		// icon after two digits.
		crystal1=Mathf.Clamp(crystal1, 0.0f,999.0f);
		
		if(crystal1<=9f)
		{
			crystalwidth= 675f;
		}
		
		if(crystal1<=99&&crystal1>=10f)
		{
			crystalwidth= 690f;
		}
		
		if(crystal1<=999&&crystal1>=100f)
		{
			crystalwidth= 710f;
		}
		
		if(crystal1<=9999&&crystal1>=1000f)
		{
			crystalwidth= 732f;
		}
	}
	
	void OnGUI () 
	{  
		styleMoney.fontSize=26;
		styleMoney.normal.textColor=Color.white;
		
		GUI.Label (new Rect (200, 10, 400, 150), "Деньги: "+Mathf.CeilToInt(money1)+" $", styleMoney);
		GUI.Label (new Rect (500, 10, 400, 150), "Алмазы: "+Mathf.CeilToInt(crystal1), styleMoney);  
		GUI.DrawTexture(new Rect(crystalwidth, 7, 35, 30),GUIGarage_crystal);  
	
	}  
}
