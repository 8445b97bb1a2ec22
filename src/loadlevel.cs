/*
 * Shows a splash screen: a GUITexture fades in for two seconds and then fades out, and after 3.5
 * seconds a randomly picked help image, title and loading text appear while scene index 1 loads
 * asynchronously. Update advances the timer and sets startload, which OnGUI reads.
 */
using UnityEngine;
using System.Collections;

public class loadlevel : MonoBehaviour {
	
	public Font GUIAS_font;
	private int RandomHelp;
	
	public Texture2D[] load_helps;
	
	private float globaltime;
	
	private bool startload;
	
	private bool levelLoading;
	
	private GUITexture _guiTexture;
	
	// Use this for initialization
	void Start () {
		// Integer Random.Range excludes its upper bound, so a non-empty load_helps always gets a
		// valid index.
		RandomHelp = Random.Range(0, load_helps.Length);
		globaltime = 0;
		_guiTexture = GetComponent<GUITexture>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		globaltime += Time.deltaTime;
		
		Color color = _guiTexture.color;
		if(globaltime < 2)
		{
			// At 0.7 per second, alpha can gain at most 1.4 over two seconds, and clamping keeps
			// it within 0 to 1.
			color.a += 0.7f * Time.deltaTime;
			color.a = Mathf.Clamp(color.a, 0, 1);
			_guiTexture.color = color;
		}
		if(globaltime > 2)
		{
			color.a -= 0.8f * Time.deltaTime;
			color.a = Mathf.Clamp(color.a, 0, 1);
			_guiTexture.color = color;
		}
		
		if(globaltime > 3.5f)
		{
			startload = true;
		}
	}
	
	void  OnGUI ()
	{
		if(startload)
		{
			GUI.skin.label.fontSize = 30;
			GUI.skin.label.normal.textColor = Color.white;
			GUI.skin.font = GUIAS_font;
	       	GUI.DrawTexture(new Rect( (Screen.width/2) - 300, (Screen.height/2) - 200, 600, 400), load_helps[RandomHelp]);
			GUI.Label(new Rect( (Screen.width/2) - 160, 15, 600, 70), "РУССКИЙ ВОЯЖ: ПИТЕР"); 
			GUI.Label(new Rect( Screen.width - 210, Screen.height - 40, 300, 50), "ЗАГРУЗКА . . .");
			
			// OnGUI can run several times per frame, so this flag keeps the coroutine from
			// starting more than once.
			if(!levelLoading)
			{
				levelLoading = true;
				StartCoroutine("Load_level");
			}
		}
    }
	
	IEnumerator Load_level()
    {
        AsyncOperation async = Application.LoadLevelAsync(1);
        yield return async;
    }
}
