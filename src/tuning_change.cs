/*
 * Restores and edits optional parts on four cars: spoiler, a three-object truba group, air and a
 * tinted window colour. Start reads one 0/1 float per part per car from PlayerPrefs, then shows or
 * hides the matching GameObjects or recolours the window material. The trigger callbacks set a
 * per-car select flag while a collider tagged car01 to car04 is inside this object's trigger.
 * OnGUI draws a tuning panel for every car whose flag is true. Each successful purchase checks and
 * debits the static balance money.money1 or money.crystal1, writes the new flag back to
 * PlayerPrefs and sets rotator_reclam.reclam_on_easy; a short balance sets shop.shop_active
 * instead.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;

public class tuning_change : MonoBehaviour {

    public GameObject car01;
    public GameObject car02;
    public GameObject car03;
    public GameObject car04;

    /// <summary>
    /// For each car, spoiler and air are toggled alone, while truba, truba_ex and truba_ex2 are
    /// always switched together as one group. Start sets .active on every one of these references,
    /// so each must be assigned in the Inspector before play.
    /// </summary>
    public GameObject car01_spoiler;
	public GameObject car01_truba;
	public GameObject car01_truba_ex;
	public GameObject car01_truba_ex2;
	public GameObject car01_air;
	/// <summary>
	/// The window is never hidden; its state is shown by writing akvarium or tonirovka into this
	/// Material's color. Every renderer that shares this Material changes with it.
	/// </summary>
	public Material car01_windowmat;

	/// <summary>
	/// The car02 fields match the car01 set one for one. Only the car02 part of Start and the
	/// select_car02 panel in OnGUI read or write them.
	/// </summary>
	public GameObject car02_spoiler;
	public GameObject car02_truba;
	public GameObject car02_truba_ex;
	public GameObject car02_truba_ex2;
	public GameObject car02_air;
	public Material car02_windowmat;

	/// <summary>
	/// The car03 fields are used the same way, by the CAR03 part of Start and the select_car03
	/// panel.
	/// </summary>
	public GameObject car03_spoiler;
	public GameObject car03_truba;
	public GameObject car03_truba_ex;
	public GameObject car03_truba_ex2;
	public GameObject car03_air;
	public Material car03_windowmat;

	/// <summary>
	/// The car04 fields are read by the last section of Start and the last panel in OnGUI.
	/// </summary>
	public GameObject car04_spoiler;
	public GameObject car04_truba;
	public GameObject car04_truba_ex;
	public GameObject car04_truba_ex2;
	public GameObject car04_air;
	public Material car04_windowmat;

	/// <summary>
	/// The trigger callbacks set and clear these flags. OnGUI draws a car's panel on every call
	/// while its flag is true, and several panels are drawn in car order if more than one flag is
	/// set.
	/// </summary>
	public bool select_car01;
	public bool select_car02;
	public bool select_car03;
	public bool select_car04;

    /// <summary>
    /// akvarium is applied when a car's window flag is 0 and tonirovka when it is 1. Both
    /// initialisers give the same grey (0.2, 0.2, 0.2, with alpha 1 from the three-argument
    /// constructor), so the two states look alike unless a value is changed in the Inspector.
    /// </summary>
    public Color akvarium = new Color(0.2f,0.2f,0.2f);
    public Color tonirovka = new Color(0.2f, 0.2f, 0.2f);
	/// <summary>
	/// Part state is held as a float because it goes through PlayerPrefs.GetFloat and SetFloat.
	/// Only 0 and 1 mean anything: any other saved value matches neither check in Start or OnGUI.
	/// The part then keeps its scene state, and its panel slot draws no buttons at all.
	/// </summary>
	float car01_spoilerbool;
	float car01_trubabool;
	float car01_airbool;
	float car01_windowbool;
	float car02_spoilerbool;
	float car02_trubabool;
	float car02_airbool;
	float car02_windowbool;
	float car03_spoilerbool;
	float car03_trubabool;
	float car03_airbool;
	float car03_windowbool;
	float car04_spoilerbool;
	float car04_trubabool;
	float car04_airbool;
	float car04_windowbool;
	
	/// <summary>
	/// GUIAS_main backs the 720 by 400 panel. button1small (drawn 100 wide) backs the money
	/// purchase button, button2 (85 wide) the crystal button, and button1 (150 wide) the button
	/// that removes an installed part. Every button gets string.Empty as text, so prices and
	/// captions are separate labels drawn on top of them.
	/// </summary>
	public Texture2D GUIAS_main;
    public Texture2D GUIAS_button1;
    public Texture2D GUIAS_button1small;
    public Texture2D GUIAS_button2;

    /// <summary>
    /// Copied into GUI.skin.font at the start of every OnGUI call, so all labels use it.
    /// </summary>
    public Font GUIAS_font;
    
	/// <summary>
	/// Runs once before the first frame and restores each car in turn: spoiler, truba group, air,
	/// then window. A missing key counts as 0, so on a first run every part is hidden and every
	/// window gets akvarium.
	/// </summary>
	void Start() {
		//CAR01
		if (PlayerPrefs.HasKey ("car01_spoilerLVL")) { 
			car01_spoilerbool = (PlayerPrefs.GetFloat ("car01_spoilerLVL")); 
		} 
		else 
		{
			car01_spoilerbool = 0f;
		}
        // These are two separate exact-equality checks rather than if/else. The only values this
        // class ever writes are the literals 0f and 1f, which compare exactly.
        if (car01_spoilerbool == 0f) { car01_spoiler.active = false; }
        if (car01_spoilerbool == 1f) { car01_spoiler.active = true; }

		if (PlayerPrefs.HasKey ("car01_trubaLVL")) { 
			car01_trubabool = (PlayerPrefs.GetFloat ("car01_trubaLVL")); 
		} 
		else 
		{
			car01_trubabool = 0f;
		}
		// All three truba objects follow the single key "car01_trubaLVL", so saved state can never
		// show one of them without the other two.
		if (car01_trubabool == 0f) { 
			car01_truba.active = false; 
			car01_truba_ex.active = false; 
			car01_truba_ex2.active = false;
		}
		if (car01_trubabool == 1f){
			car01_truba.active = true;
			car01_truba_ex.active = true;
			car01_truba_ex2.active = true;
		}

		if (PlayerPrefs.HasKey ("car01_airLVL")) { 
			car01_airbool = (PlayerPrefs.GetFloat ("car01_airLVL")); 
		} 
		else 
		{
			car01_airbool = 0f;
		}
		if (car01_airbool == 0f) { car01_air.active = false; }
		if (car01_airbool == 1f) { car01_air.active = true; }

		if (PlayerPrefs.HasKey ("car01_windowLVL")) { 
			car01_windowbool = (PlayerPrefs.GetFloat ("car01_windowLVL")); 
		} 
		else 
		{
			car01_windowbool = 0f;
		}
		// Writes the colour onto the shared material rather than toggling an object, so the tint
		// holds even if the window object is inactive.
		if (car01_windowbool == 0f) {car01_windowmat.color = akvarium; }
		if (car01_windowbool == 1f) {car01_windowmat.color = tonirovka; }
		//CAR02
		if (PlayerPrefs.HasKey ("car02_spoilerLVL")) { 
			car02_spoilerbool = (PlayerPrefs.GetFloat ("car02_spoilerLVL")); 
		} 
		else 
		{
			car02_spoilerbool = 0f;
		}
        if (car02_spoilerbool == 0f) { car02_spoiler.active = false; }
        if (car02_spoilerbool == 1f) { car02_spoiler.active = true; }
		
		if (PlayerPrefs.HasKey ("car02_trubaLVL")) { 
			car02_trubabool = (PlayerPrefs.GetFloat ("car02_trubaLVL")); 
		} 
		else 
		{
			car02_trubabool = 0f;
		}
		// Same grouped toggle as car01, driven by "car02_trubaLVL".
		if (car02_trubabool == 0f) { 
			car02_truba.active = false; 
			car02_truba_ex.active = false; 
			car02_truba_ex2.active = false;
		}
		if (car02_trubabool == 1f){
			car02_truba.active = true;
			car02_truba_ex.active = true;
			car02_truba_ex2.active = true;
		}
		
		if (PlayerPrefs.HasKey ("car02_airLVL")) { 
			car02_airbool = (PlayerPrefs.GetFloat ("car02_airLVL")); 
		} 
		else 
		{
			car02_airbool = 0f;
		}
		if (car02_airbool == 0f) { car02_air.active = false; }
		if (car02_airbool == 1f) { car02_air.active = true; }
		
		if (PlayerPrefs.HasKey ("car02_windowLVL")) { 
			car02_windowbool = (PlayerPrefs.GetFloat ("car02_windowLVL")); 
		} 
		else 
		{
			car02_windowbool = 0f;
		}
		if (car02_windowbool == 0f) {car02_windowmat.color = akvarium; }
		if (car02_windowbool == 1f) {car02_windowmat.color = tonirovka; }
		//CAR03
		if (PlayerPrefs.HasKey ("car03_spoilerLVL")) { 
			car03_spoilerbool = (PlayerPrefs.GetFloat ("car03_spoilerLVL")); 
		} 
		else 
		{
			car03_spoilerbool = 0f;
		}
        if (car03_spoilerbool == 0f) { car03_spoiler.active = false; }
        if (car03_spoilerbool == 1f) { car03_spoiler.active = true; }
		
		if (PlayerPrefs.HasKey ("car03_trubaLVL")) { 
			car03_trubabool = (PlayerPrefs.GetFloat ("car03_trubaLVL")); 
		} 
		else 
		{
			car03_trubabool = 0f;
		}
		// The truba group of car03 is again switched as one unit from a single key.
		if (car03_trubabool == 0f) { 
			car03_truba.active = false; 
			car03_truba_ex.active = false; 
			car03_truba_ex2.active = false;
		}
		if (car03_trubabool == 1f){
			car03_truba.active = true;
			car03_truba_ex.active = true;
			car03_truba_ex2.active = true;
		}
		
		if (PlayerPrefs.HasKey ("car03_airLVL")) { 
			car03_airbool = (PlayerPrefs.GetFloat ("car03_airLVL")); 
		} 
		else 
		{
			car03_airbool = 0f;
		}
		if (car03_airbool == 0f) { car03_air.active = false; }
		if (car03_airbool == 1f) { car03_air.active = true; }
		
		if (PlayerPrefs.HasKey ("car03_windowLVL")) { 
			car03_windowbool = (PlayerPrefs.GetFloat ("car03_windowLVL")); 
		} 
		else 
		{
			car03_windowbool = 0f;
		}
		if (car03_windowbool == 0f) {car03_windowmat.color = akvarium; }
		if (car03_windowbool == 1f) {car03_windowmat.color = tonirovka; }
		//CAR04
		if (PlayerPrefs.HasKey ("car04_spoilerLVL")) { 
			car04_spoilerbool = (PlayerPrefs.GetFloat ("car04_spoilerLVL")); 
		} 
		else 
		{
			car04_spoilerbool = 0f;
		}
        if (car04_spoilerbool == 0f) { car04_spoiler.active = false; }
        if (car04_spoilerbool == 1f) { car04_spoiler.active = true; }
		
		if (PlayerPrefs.HasKey ("car04_trubaLVL")) { 
			car04_trubabool = (PlayerPrefs.GetFloat ("car04_trubaLVL")); 
		} 
		else 
		{
			car04_trubabool = 0f;
		}
		if (car04_trubabool == 0f) { 
			car04_truba.active = false; 
			car04_truba_ex.active = false; 
			car04_truba_ex2.active = false;
		}
		if (car04_trubabool == 1f){
			car04_truba.active = true;
			car04_truba_ex.active = true;
			car04_truba_ex2.active = true;
		}
		
		if (PlayerPrefs.HasKey ("car04_airLVL")) { 
			car04_airbool = (PlayerPrefs.GetFloat ("car04_airLVL")); 
		} 
		else 
		{
			car04_airbool = 0f;
		}
		if (car04_airbool == 0f) { car04_air.active = false; }
		if (car04_airbool == 1f) { car04_air.active = true; }
		
		if (PlayerPrefs.HasKey ("car04_windowLVL")) { 
			car04_windowbool = (PlayerPrefs.GetFloat ("car04_windowLVL")); 
		} 
		else 
		{
			car04_windowbool = 0f;
		}
		// After this line all sixteen flags (four parts on each of four cars) hold the values
		// OnGUI uses to choose which buttons each slot draws.
		if (car04_windowbool == 0f) {car04_windowmat.color = akvarium; }
		if (car04_windowbool == 1f) {car04_windowmat.color = tonirovka; }
	}

	void Update() {

	}

	/// <summary>
	/// Unity calls this when another collider enters this object's trigger. The entering collider's
	/// tag decides which car's flag is set, and a collider with none of the four tags changes
	/// nothing.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		if (other.CompareTag ("car01")){ select_car01 = true;}
		if (other.CompareTag ("car02")){ select_car02 = true;}
		if (other.CompareTag ("car03")){ select_car03 = true;}
		if (other.CompareTag ("car04")){ select_car04 = true;}
	}

	/// <summary>
	/// Clears only the flag of the car whose tagged collider left. If two cars are inside, the
	/// other car's panel stays on screen.
	/// </summary>
	void OnTriggerExit(Collider other) {
		if (other.CompareTag ("car01")){ select_car01 = false;}
		if (other.CompareTag ("car02")){ select_car02 = false;}
		if (other.CompareTag ("car03")){ select_car03 = false;}
		if (other.CompareTag ("car04")){ select_car04 = false;}
	}
	
	/// <summary>
	/// Unity can call OnGUI several times per frame, once per GUI event, so the drawing code runs
	/// repeatedly. GUI.Button returns true only on the event that completes a click, so each
	/// purchase or removal branch runs once per click.
	/// </summary>
	void OnGUI() {
   
        // Sets the heading and price size. Each panel lowers it to 20 for its description lines
        // and puts 28 back before drawing prices and buttons.
        GUI.skin.label.fontSize = 28;
        GUI.skin.label.normal.textColor = Color.black;

        GUI.skin.font = GUIAS_font;

		// Draws car01's panel. Every rectangle below is offset from the screen centre, so the
		// layout stays centred at any resolution.
		if (select_car01 == true) {
            // Worked example at 1366 by 768: Screen.width / 2 is integer division giving 683, so
            // the panel's left edge is 323 and its top is 384 - 200 = 184. It covers x 323 to 1043
            // and y 184 to 584.
            GUI.DrawTexture(new Rect(( Screen.width / 2 /*поставили настройку по горизонтали по центру*/ ) -360,( Screen.height / 2 /*поставили настройку по вертикали по центру*/ ) -200,
                         720f   /*Ширина окна 720*/,
                         400f), GUIAS_main); /*Высота окна 400*/
                             
            GUI.Label(new Rect((Screen.width / 2)-80, (Screen.height / 2)-190, 200f, 50f), "Тюнинг");
            
            // Four section headings in a two-by-two grid: left column at -210/-215 and right
            // column at +145, top row at -135 and bottom row at +25 from the centre.
            GUI.Label(new Rect((Screen.width / 2)-210, (Screen.height / 2)-135, 400f, 50f), "Спойлер");
			GUI.Label(new Rect((Screen.width / 2)+145, (Screen.height / 2)-135, 400f, 50f), "Выхлоп");
			GUI.Label(new Rect((Screen.width / 2)-215, (Screen.height / 2)+25, 400f, 50f), "Молдинги");
			GUI.Label(new Rect((Screen.width / 2)+145, (Screen.height / 2)+25, 400f, 50f), "Тонировка");

            // Description lines under each heading use the smaller size. Lines placed 25 px apart
            // (-95 and -70, +65 and +90) form two-line captions.
            GUI.skin.label.fontSize = 20;
            GUI.Label(new Rect((Screen.width / 2)-210, (Screen.height / 2)-95, 400f, 50f), "Установка спортивного");
            GUI.Label(new Rect((Screen.width / 2)-210, (Screen.height / 2)-70, 400f, 50f), "спойлера");

            GUI.Label(new Rect((Screen.width / 2) + 145, (Screen.height / 2) - 95, 400f, 50f), "Установка спортивной");
            GUI.Label(new Rect((Screen.width / 2) + 145, (Screen.height / 2) - 70, 400f, 50f), "выхлопной трубы");

            GUI.Label(new Rect((Screen.width / 2) - 210, (Screen.height / 2) + 65, 400f, 50f), "Воздухозаборники");
            GUI.Label(new Rect((Screen.width / 2) - 210, (Screen.height / 2) + 90, 400f, 50f), "на капот и крышу");

            GUI.Label(new Rect((Screen.width / 2) + 145, (Screen.height / 2) + 65, 400f, 50f), "Затонировать стекла");

            GUI.skin.label.fontSize = 28;

			// Spoiler slot, top left. With the flag at 0 it draws a money button and a crystal
			// button side by side; with the flag at 1 it draws one wider remove button in the same
			// place.
			if (car01_spoilerbool == 0f){
                if (GUI.Button(new Rect((Screen.width / 2) - 210, (Screen.height / 2) - 35, 100, 45), GUIAS_button1small, string.Empty))  {
					// Money purchase needs money1 of at least 900. Example: with 1000 it passes
					// and leaves 100. With 899 the else branch runs and nothing else changes.
					if (money.money1 >= 900f){
                        // The steps run in order: show the part, set the flag, save the flag, then
                        // debit. The flag has to change here because the next OnGUI call reads it
                        // to swap this slot to the remove button.
                        car01_spoiler.active = true;
						car01_spoilerbool = 1f;
						PlayerPrefs.SetFloat ("car01_spoilerLVL", car01_spoilerbool);
						money.money1 -= 900f;
                        // Set after every successful install and every removal in every slot, and
                        // never when a purchase is refused.
                        rotator_reclam.reclam_on_easy = true;
					}
					else {
						// A short balance only sets shop.shop_active. The flag stays 0, so the
						// same two purchase buttons keep showing.
						shop.shop_active = true;
					}
				}
                // The price label sits 20 px right and 5 px below the button's corner so the text
                // lands on the 100 by 45 button, which draws no text of its own.
                GUI.Label(new Rect((Screen.width / 2) - 190, (Screen.height / 2) - 30, 229, 62), "900$");
                if (GUI.Button(new Rect((Screen.width / 2) - 100, (Screen.height / 2) - 35, 85, 45), GUIAS_button2, string.Empty)) {
					// The crystal path checks and debits money.crystal1 only (5 for the spoiler)
					// and leaves money1 untouched.
					if (money.crystal1 >= 5f){
                        car01_spoiler.active = true;
						car01_spoilerbool = 1f;
						PlayerPrefs.SetFloat ("car01_spoilerLVL", car01_spoilerbool);
						money.crystal1 -= 5f;
                        rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
                GUI.Label(new Rect((Screen.width / 2) - 85, (Screen.height / 2) - 30, 229, 62), "5");
			}
			// This is a separate if, not an else. When a click above has just set the flag to 1 in
			// this same call, this block also runs and draws the remove button in that pass.
			if (car01_spoilerbool == 1f){
                // Removing needs no balance and gives no refund: it hides the part, saves 0 and
                // leaves both balances as they are. Installing the part again charges the full
                // price once more.
                if (GUI.Button(new Rect((Screen.width / 2) - 210, (Screen.height / 2) - 35, 150, 45), GUIAS_button1, string.Empty))
                {
                    car01_spoiler.active = false;
					car01_spoilerbool = 0f;
					PlayerPrefs.SetFloat ("car01_spoilerLVL", car01_spoilerbool);
                    rotator_reclam.reclam_on_easy = true;
				}
                GUI.Label(new Rect((Screen.width / 2) - 190, (Screen.height / 2) - 33, 229, 62), "Убрать");
			}

			// Air slot, bottom left at +128 below centre, priced at 500 money or 3 crystal.
			if (car01_airbool == 0f){
                if (GUI.Button(new Rect((Screen.width / 2) - 210, (Screen.height / 2) + 128, 100, 45), GUIAS_button1small, string.Empty)) {
					if (money.money1 >= 500f){
						car01_air.active = true;
						car01_airbool = 1f;
						PlayerPrefs.SetFloat ("car01_airLVL", car01_airbool);
						money.money1 -= 500f;
                        rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
                GUI.Label(new Rect((Screen.width / 2) - 190, (Screen.height / 2) + 133, 229, 62), "500$");
                if (GUI.Button(new Rect((Screen.width / 2) - 100, (Screen.height / 2) + 128, 85, 45), GUIAS_button2, string.Empty)) {
					if (money.crystal1 >= 3f){
						car01_air.active = true;
						car01_airbool = 1f;
						PlayerPrefs.SetFloat ("car01_airLVL", car01_airbool);
						money.crystal1 -= 3f;
                        rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
                GUI.Label(new Rect((Screen.width / 2) - 85, (Screen.height / 2) + 133, 229, 62), "3");
			}
			if (car01_airbool == 1f){
                if (GUI.Button(new Rect((Screen.width / 2) - 210, (Screen.height / 2) + 128, 150, 45), GUIAS_button1, string.Empty)) {
                    car01_air.active = false;
					car01_airbool = 0f;
					PlayerPrefs.SetFloat ("car01_airLVL", car01_airbool);
                    rotator_reclam.reclam_on_easy = true;
				}
                GUI.Label(new Rect((Screen.width / 2) - 190, (Screen.height / 2) + 130, 229, 62), "Убрать");
			}

			// Truba slot, top right at +147 from centre, priced at 650 money or 3 crystal. A
			// purchase enables all three truba objects together, matching how Start restores them.
			if (car01_trubabool == 0f){
                if (GUI.Button(new Rect((Screen.width / 2)+147, (Screen.height / 2) - 35, 100, 45), GUIAS_button1small, string.Empty)) {
					if (money.money1 >= 650f){
						car01_truba.active = true;
						car01_truba_ex.active = true;
						car01_truba_ex2.active = true;
						car01_trubabool = 1f;
						PlayerPrefs.SetFloat ("car01_trubaLVL", car01_trubabool);
						money.money1 -= 650f;
                        rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
                GUI.Label(new Rect((Screen.width / 2) + 165, (Screen.height / 2)-30, 229, 62), "650$");
                if (GUI.Button(new Rect((Screen.width / 2) + 255, (Screen.height / 2) - 35, 85, 45), GUIAS_button2, string.Empty)) {
					// Same crystal price as the air slot. Example: with crystal1 at 4, buying
					// truba leaves 1, which is then too little for any crystal purchase except
					// none; the cheapest, the window, costs 2.
					if (money.crystal1 >= 3f){
						car01_truba.active = true;
						car01_truba_ex.active = true;
						car01_truba_ex2.active = true;
						car01_trubabool = 1f;
						PlayerPrefs.SetFloat ("car01_trubaLVL", car01_trubabool);
						money.crystal1 -= 3f;
                        rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
                GUI.Label(new Rect((Screen.width / 2) + 270, (Screen.height / 2) - 30, 229, 62), "3");
			}
			if (car01_trubabool == 1f){
                if (GUI.Button(new Rect((Screen.width / 2) + 147, (Screen.height / 2) - 35, 150, 45), GUIAS_button1, string.Empty)) {
                    car01_truba.active = false;
					car01_truba_ex.active = false;
					car01_truba_ex2.active = false;
					car01_trubabool = 0f;
					PlayerPrefs.SetFloat ("car01_trubaLVL", car01_trubabool);
                    rotator_reclam.reclam_on_easy = true;
				}
                GUI.Label(new Rect((Screen.width / 2) + 165, (Screen.height / 2) - 33, 229, 62), "Убрать");
			}

			// Window slot, bottom right, priced at 500 money or 2 crystal. Buying writes tonirovka
			// into the material instead of activating an object.
			if (car01_windowbool == 0f){
                if (GUI.Button(new Rect((Screen.width / 2) + 147, (Screen.height / 2) + 128, 100, 45), GUIAS_button1small, string.Empty)) {
					if (money.money1 >= 500f){
						car01_windowmat.color = tonirovka;
						car01_windowbool = 1f;
						PlayerPrefs.SetFloat ("car01_windowLVL", car01_windowbool);
						money.money1 -= 500f;
                        rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
                GUI.Label(new Rect((Screen.width / 2)+165, (Screen.height / 2) + 133, 229, 62), "500$");
                if (GUI.Button(new Rect((Screen.width / 2) + 255, (Screen.height / 2) + 128, 85, 45), GUIAS_button2, string.Empty)) {
					if (money.crystal1 >= 2f){
						car01_windowmat.color = tonirovka;
						car01_windowbool = 1f;
						PlayerPrefs.SetFloat ("car01_windowLVL", car01_windowbool);
						money.crystal1 -= 2f;
                        rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
                GUI.Label(new Rect((Screen.width / 2) + 270, (Screen.height / 2) + 133, 229, 62), "2");
			}
			// Removing writes akvarium back and saves 0, which is the same colour Start applies
			// when no key exists.
			if (car01_windowbool == 1f){
                if (GUI.Button(new Rect((Screen.width / 2) + 147, (Screen.height / 2) + 128, 150, 45), GUIAS_button1, string.Empty)) {
					car01_windowmat.color = akvarium;
					car01_windowbool = 0f;
					PlayerPrefs.SetFloat ("car01_windowLVL", car01_windowbool);
                    rotator_reclam.reclam_on_easy = true;
				}
                GUI.Label(new Rect((Screen.width / 2) + 165, (Screen.height / 2) + 130, 229, 62), "Убрать");
			}
		}

		// car02's panel has the same layout, captions and prices as car01's. Every state change
		// and saved key targets car02 fields.
		if (select_car02 == true) {
            GUI.DrawTexture(new Rect((Screen.width / 2 /*поставили настройку по горизонтали по центру*/) - 360, (Screen.height / 2 /*поставили настройку по вертикали по центру*/) - 200,
                         720f   /*Ширина окна 720*/,
                         400f), GUIAS_main); /*Высота окна 400*/
            //Установить диалоговое окно
            GUI.Label(new Rect((Screen.width / 2) - 80, (Screen.height / 2) - 190, 200f, 50f), "Тюнинг");

            GUI.Label(new Rect((Screen.width / 2) - 210, (Screen.height / 2) - 135, 400f, 50f), "Спойлер");
            GUI.Label(new Rect((Screen.width / 2) + 145, (Screen.height / 2) - 135, 400f, 50f), "Выхлоп");
            GUI.Label(new Rect((Screen.width / 2) - 215, (Screen.height / 2) + 25, 400f, 50f), "Молдинги");
            GUI.Label(new Rect((Screen.width / 2) + 145, (Screen.height / 2) + 25, 400f, 50f), "Тонировка");

            GUI.skin.label.fontSize = 20;
            GUI.Label(new Rect((Screen.width / 2) - 210, (Screen.height / 2) - 95, 400f, 50f), "Установка спортивного");
            GUI.Label(new Rect((Screen.width / 2) - 210, (Screen.height / 2) - 70, 400f, 50f), "спойлера");

            GUI.Label(new Rect((Screen.width / 2) + 145, (Screen.height / 2) - 95, 400f, 50f), "Установка спортивной");
            GUI.Label(new Rect((Screen.width / 2) + 145, (Screen.height / 2) - 70, 400f, 50f), "выхлопной трубы");

            GUI.Label(new Rect((Screen.width / 2) - 210, (Screen.height / 2) + 65, 400f, 50f), "Воздухозаборники");
            GUI.Label(new Rect((Screen.width / 2) - 210, (Screen.height / 2) + 90, 400f, 50f), "на капот и крышу");

            GUI.Label(new Rect((Screen.width / 2) + 145, (Screen.height / 2) + 65, 400f, 50f), "Затонировать стекла");

            GUI.skin.label.fontSize = 28;

            if (car02_spoilerbool == 0f){
                if (GUI.Button(new Rect((Screen.width / 2) - 210, (Screen.height / 2) - 35, 100, 45), GUIAS_button1small, string.Empty)) {
					// Example of balances carrying across slots: with money1 at 1400, buying this
					// spoiler leaves 500. That is enough for the air or window slot but not the
					// 650 truba, whose click would set shop.shop_active.
					if (money.money1 >= 900f){
                        car02_spoiler.active = true;
						car02_spoilerbool = 1f;
						PlayerPrefs.SetFloat ("car02_spoilerLVL", car02_spoilerbool);
						money.money1 -= 900f;
                        rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
                GUI.Label(new Rect((Screen.width / 2) - 190, (Screen.height / 2) - 30, 229, 62), "900$");
                if (GUI.Button(new Rect((Screen.width / 2) - 100, (Screen.height / 2) - 35, 85, 45), GUIAS_button2, string.Empty)) {
					// Spoiler price in crystal is again 5, the highest crystal price in the panel;
					// the air and truba slots cost 3 and the window slot 2.
					if (money.crystal1 >= 5f){
                        car02_spoiler.active = true;
						car02_spoilerbool = 1f;
						PlayerPrefs.SetFloat ("car02_spoilerLVL", car02_spoilerbool);
						money.crystal1 -= 5f;
                        rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
                GUI.Label(new Rect((Screen.width / 2) - 85, (Screen.height / 2) - 30, 229, 62), "5");
			}
			if (car02_spoilerbool == 1f){
                // Hiding the spoiler only turns car02_spoiler inactive; the object stays in the
                // scene, so buying again just reactivates it.
                if (GUI.Button(new Rect((Screen.width / 2) - 210, (Screen.height / 2) - 35, 150, 45), GUIAS_button1, string.Empty)) {
                    car02_spoiler.active = false;
					car02_spoilerbool = 0f;
					PlayerPrefs.SetFloat ("car02_spoilerLVL", car02_spoilerbool);
                    rotator_reclam.reclam_on_easy = true;
				}
                GUI.Label(new Rect((Screen.width / 2) - 190, (Screen.height / 2) - 33, 229, 62), "Убрать");
			}
			
			if (car02_airbool == 0f){
                if (GUI.Button(new Rect((Screen.width / 2) - 210, (Screen.height / 2) + 128, 100, 45), GUIAS_button1small, string.Empty)){
					// money.money1 is a single balance shared by all cars' panels, so spending
					// here lowers what is available for every other car.
					if (money.money1 >= 500f){
						car02_air.active = true;
						car02_airbool = 1f;
						PlayerPrefs.SetFloat ("car02_airLVL", car02_airbool);
						money.money1 -= 500f;
                        rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
                GUI.Label(new Rect((Screen.width / 2) - 190, (Screen.height / 2) + 133, 229, 62), "500$");
                if (GUI.Button(new Rect((Screen.width / 2) - 100, (Screen.height / 2) + 128, 85, 45), GUIAS_button2, string.Empty)) {
					if (money.crystal1 >= 3f){
						car02_air.active = true;
						car02_airbool = 1f;
						PlayerPrefs.SetFloat ("car02_airLVL", car02_airbool);
						money.crystal1 -= 3f;
                        rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
                GUI.Label(new Rect((Screen.width / 2) - 85, (Screen.height / 2) + 133, 229, 62), "3");
			}
			// The remove branch for car02's air writes 0 under "car02_airLVL", so the next Start
			// hides it again.
			if (car02_airbool == 1f){
                if (GUI.Button(new Rect((Screen.width / 2) - 210, (Screen.height / 2) + 128, 150, 45), GUIAS_button1, string.Empty)) {
                    car02_air.active = false;
					car02_airbool = 0f;
					PlayerPrefs.SetFloat ("car02_airLVL", car02_airbool);
                    rotator_reclam.reclam_on_easy = true;
				}
                GUI.Label(new Rect((Screen.width / 2) - 190, (Screen.height / 2) + 130, 229, 62), "Убрать");
			}
			
			if (car02_trubabool == 0f){
                if (GUI.Button(new Rect((Screen.width / 2) + 147, (Screen.height / 2) - 35, 100, 45), GUIAS_button1small, string.Empty)) {
					// Truba purchase for car02 enables its three objects before saving, matching
					// the grouped restore in Start.
					if (money.money1 >= 650f){
						car02_truba.active = true;
						car02_truba_ex.active = true;
						car02_truba_ex2.active = true;
						car02_trubabool = 1f;
						PlayerPrefs.SetFloat ("car02_trubaLVL", car02_trubabool);
						money.money1 -= 650f;
                        rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
                GUI.Label(new Rect((Screen.width / 2) + 165, (Screen.height / 2) - 30, 229, 62), "650$");
                if (GUI.Button(new Rect((Screen.width / 2) + 255, (Screen.height / 2) - 35, 85, 45), GUIAS_button2, string.Empty)) {
					if (money.crystal1 >= 3f){
						car02_truba.active = true;
						car02_truba_ex.active = true;
						car02_truba_ex2.active = true;
						car02_trubabool = 1f;
						PlayerPrefs.SetFloat ("car02_trubaLVL", car02_trubabool);
						money.crystal1 -= 3f;
                        rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
                GUI.Label(new Rect((Screen.width / 2) + 270, (Screen.height / 2) - 30, 229, 62), "3");
			}
			// Removal disables all three car02 truba objects, so the group is never left partly
			// visible.
			if (car02_trubabool == 1f){
                if (GUI.Button(new Rect((Screen.width / 2) + 147, (Screen.height / 2) - 35, 150, 45), GUIAS_button1, string.Empty)) {
                    car02_truba.active = false;
					car02_truba_ex.active = false;
					car02_truba_ex2.active = false;
					car02_trubabool = 0f;
					PlayerPrefs.SetFloat ("car02_trubaLVL", car02_trubabool);
                    rotator_reclam.reclam_on_easy = true;
				}
                GUI.Label(new Rect((Screen.width / 2) + 165, (Screen.height / 2) - 33, 229, 62), "Убрать");
			}
			
			if (car02_windowbool == 0f){
                if (GUI.Button(new Rect((Screen.width / 2) + 147, (Screen.height / 2) + 128, 100, 45), GUIAS_button1small, string.Empty)) {
					// Tinting car02 writes tonirovka into car02_windowmat. If that material is the
					// same asset as another car's windowmat, that car's windows change colour too.
					if (money.money1 >= 500f){
						car02_windowmat.color = tonirovka;
						car02_windowbool = 1f;
						PlayerPrefs.SetFloat ("car02_windowLVL", car02_windowbool);
						money.money1 -= 500f;
                        rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
                GUI.Label(new Rect((Screen.width / 2) + 165, (Screen.height / 2) + 133, 229, 62), "500$");
                if (GUI.Button(new Rect((Screen.width / 2) + 255, (Screen.height / 2) + 128, 85, 45), GUIAS_button2, string.Empty)) {
					// Example: with crystal1 at 2 the check passes exactly and leaves 0. With 1.5
					// the else branch runs.
					if (money.crystal1 >= 2f){
						car02_windowmat.color = tonirovka;
						car02_windowbool = 1f;
						PlayerPrefs.SetFloat ("car02_windowLVL", car02_windowbool);
						money.crystal1 -= 2f;
                        rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
                GUI.Label(new Rect((Screen.width / 2) + 270, (Screen.height / 2) + 133, 229, 62), "2");
			}
			if (car02_windowbool == 1f){
                if (GUI.Button(new Rect((Screen.width / 2) + 147, (Screen.height / 2) + 128, 150, 45), GUIAS_button1, string.Empty)) {
					car02_windowmat.color = akvarium;
					car02_windowbool = 0f;
					PlayerPrefs.SetFloat ("car02_windowLVL", car02_windowbool);
                    rotator_reclam.reclam_on_easy = true;
				}
                GUI.Label(new Rect((Screen.width / 2) + 165, (Screen.height / 2) + 130, 229, 62), "Убрать");
			}
		}

		// car03's panel repeats the car01 layout; only the car03 fields and "car03_" keys differ.
		if (select_car03 == true) {
            GUI.DrawTexture(new Rect((Screen.width / 2 /*поставили настройку по горизонтали по центру*/) - 360, (Screen.height / 2 /*поставили настройку по вертикали по центру*/) - 200,
                         720f   /*Ширина окна 720*/,
                         400f), GUIAS_main); /*Высота окна 400*/
            //Установить диалоговое окно
            GUI.Label(new Rect((Screen.width / 2) - 80, (Screen.height / 2) - 190, 200f, 50f), "Тюнинг");

            GUI.Label(new Rect((Screen.width / 2) - 210, (Screen.height / 2) - 135, 400f, 50f), "Спойлер");
            GUI.Label(new Rect((Screen.width / 2) + 145, (Screen.height / 2) - 135, 400f, 50f), "Выхлоп");
            GUI.Label(new Rect((Screen.width / 2) - 215, (Screen.height / 2) + 25, 400f, 50f), "Молдинги");
            GUI.Label(new Rect((Screen.width / 2) + 145, (Screen.height / 2) + 25, 400f, 50f), "Тонировка");

            GUI.skin.label.fontSize = 20;
            GUI.Label(new Rect((Screen.width / 2) - 210, (Screen.height / 2) - 95, 400f, 50f), "Установка спортивного");
            GUI.Label(new Rect((Screen.width / 2) - 210, (Screen.height / 2) - 70, 400f, 50f), "спойлера");

            GUI.Label(new Rect((Screen.width / 2) + 145, (Screen.height / 2) - 95, 400f, 50f), "Установка спортивной");
            GUI.Label(new Rect((Screen.width / 2) + 145, (Screen.height / 2) - 70, 400f, 50f), "выхлопной трубы");

            GUI.Label(new Rect((Screen.width / 2) - 210, (Screen.height / 2) + 65, 400f, 50f), "Воздухозаборники");
            GUI.Label(new Rect((Screen.width / 2) - 210, (Screen.height / 2) + 90, 400f, 50f), "на капот и крышу");

            GUI.Label(new Rect((Screen.width / 2) + 145, (Screen.height / 2) + 65, 400f, 50f), "Затонировать стекла");

            GUI.skin.label.fontSize = 28;

            if (car03_spoilerbool == 0f){
                if (GUI.Button(new Rect((Screen.width / 2) - 210, (Screen.height / 2) - 35, 100, 45), GUIAS_button1small, string.Empty)) {
					// The same 900 threshold applies. Example: money1 at 900 passes and drops to
					// 0, so any further money button in any panel sets shop.shop_active until the
					// balance rises.
					if (money.money1 >= 900f){
                        car03_spoiler.active = true;
						car03_spoilerbool = 1f;
						PlayerPrefs.SetFloat ("car03_spoilerLVL", car03_spoilerbool);
						money.money1 -= 900f;
                        rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
                GUI.Label(new Rect((Screen.width / 2) - 190, (Screen.height / 2) - 30, 229, 62), "900$");
                if (GUI.Button(new Rect((Screen.width / 2) - 100, (Screen.height / 2) - 35, 85, 45), GUIAS_button2, string.Empty)) {
					// The crystal check uses >=, so a balance of exactly 5 is enough.
					if (money.crystal1 >= 5f){
                        car03_spoiler.active = true;
						car03_spoilerbool = 1f;
						PlayerPrefs.SetFloat ("car03_spoilerLVL", car03_spoilerbool);
						money.crystal1 -= 5f;
                        rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
                GUI.Label(new Rect((Screen.width / 2) - 85, (Screen.height / 2) - 30, 229, 62), "5");
			}
			if (car03_spoilerbool == 1f){
                // Removing car03's spoiler saves 0 immediately, so it stays removed across
                // sessions even if nothing else is saved.
                if (GUI.Button(new Rect((Screen.width / 2) - 210, (Screen.height / 2) - 35, 150, 45), GUIAS_button1, string.Empty)) {
                    car03_spoiler.active = false;
					car03_spoilerbool = 0f;
					PlayerPrefs.SetFloat ("car03_spoilerLVL", car03_spoilerbool);
                    rotator_reclam.reclam_on_easy = true;
				}
                GUI.Label(new Rect((Screen.width / 2) - 190, (Screen.height / 2) - 33, 229, 62), "Убрать");
			}
			
			if (car03_airbool == 0f){
                if (GUI.Button(new Rect((Screen.width / 2) - 210, (Screen.height / 2) + 128, 100, 45), GUIAS_button1small, string.Empty)){
					// Air for car03 costs 500 money, the same as the window slot; the two are
					// priced alike in every panel.
					if (money.money1 >= 500f){
						car03_air.active = true;
						car03_airbool = 1f;
						PlayerPrefs.SetFloat ("car03_airLVL", car03_airbool);
						money.money1 -= 500f;
                        rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
                GUI.Label(new Rect((Screen.width / 2) - 190, (Screen.height / 2) + 133, 229, 62), "500$");
                if (GUI.Button(new Rect((Screen.width / 2) - 100, (Screen.height / 2) + 128, 85, 45), GUIAS_button2, string.Empty)) {
					if (money.crystal1 >= 3f){
						car03_air.active = true;
						car03_airbool = 1f;
						PlayerPrefs.SetFloat ("car03_airLVL", car03_airbool);
						money.crystal1 -= 3f;
                        rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
                GUI.Label(new Rect((Screen.width / 2) - 85, (Screen.height / 2) + 133, 229, 62), "3");
			}
			// While the flag is 1 this slot shows only the remove button, so a second purchase of
			// the same part is impossible until it is removed.
			if (car03_airbool == 1f){
                if (GUI.Button(new Rect((Screen.width / 2) - 210, (Screen.height / 2) + 128, 150, 45), GUIAS_button1, string.Empty)) {
                    car03_air.active = false;
					car03_airbool = 0f;
					PlayerPrefs.SetFloat ("car03_airLVL", car03_airbool);
                    rotator_reclam.reclam_on_easy = true;
				}
                GUI.Label(new Rect((Screen.width / 2) - 190, (Screen.height / 2) + 130, 229, 62), "Убрать");
			}
			
			if (car03_trubabool == 0f){
                if (GUI.Button(new Rect((Screen.width / 2) + 147, (Screen.height / 2) - 35, 100, 45), GUIAS_button1small, string.Empty)) {
					// The 650 check comes before any object changes, so a refused click leaves all
					// three car03 truba objects as they were.
					if (money.money1 >= 650f){
						car03_truba.active = true;
						car03_truba_ex.active = true;
						car03_truba_ex2.active = true;
						car03_trubabool = 1f;
						PlayerPrefs.SetFloat ("car03_trubaLVL", car03_trubabool);
						money.money1 -= 650f;
                        rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
                GUI.Label(new Rect((Screen.width / 2) + 165, (Screen.height / 2) - 30, 229, 62), "650$");
                if (GUI.Button(new Rect((Screen.width / 2) + 255, (Screen.height / 2) - 35, 85, 45), GUIAS_button2, string.Empty)) {
					if (money.crystal1 >= 3f){
						car03_truba.active = true;
						car03_truba_ex.active = true;
						car03_truba_ex2.active = true;
						car03_trubabool = 1f;
						PlayerPrefs.SetFloat ("car03_trubaLVL", car03_trubabool);
						money.crystal1 -= 3f;
                        rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
                GUI.Label(new Rect((Screen.width / 2) + 270, (Screen.height / 2) - 30, 229, 62), "3");
			}
			// The three car03 truba objects are cleared together and saved as one key.
			if (car03_trubabool == 1f){
                if (GUI.Button(new Rect((Screen.width / 2) + 147, (Screen.height / 2) - 35, 150, 45), GUIAS_button1, string.Empty)) {
                    car03_truba.active = false;
					car03_truba_ex.active = false;
					car03_truba_ex2.active = false;
					car03_trubabool = 0f;
					PlayerPrefs.SetFloat ("car03_trubaLVL", car03_trubabool);
                    rotator_reclam.reclam_on_easy = true;
				}
                GUI.Label(new Rect((Screen.width / 2) + 165, (Screen.height / 2) - 33, 229, 62), "Убрать");
			}
			
			if (car03_windowbool == 0f){
                if (GUI.Button(new Rect((Screen.width / 2) + 147, (Screen.height / 2) + 128, 100, 45), GUIAS_button1small, string.Empty)) {
					// The window flag decides which of the two colours Start reapplies, and this
					// branch sets it to 1.
					if (money.money1 >= 500f){
						car03_windowmat.color = tonirovka;
						car03_windowbool = 1f;
						PlayerPrefs.SetFloat ("car03_windowLVL", car03_windowbool);
						money.money1 -= 500f;
                        rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
                GUI.Label(new Rect((Screen.width / 2) + 165, (Screen.height / 2) + 133, 229, 62), "500$");
                if (GUI.Button(new Rect((Screen.width / 2) + 255, (Screen.height / 2) + 128, 85, 45), GUIAS_button2, string.Empty)) {
					// Only crystal1 is touched here; the money1 balance shown beside the other
					// button is unaffected.
					if (money.crystal1 >= 2f){
						car03_windowmat.color = tonirovka;
						car03_windowbool = 1f;
						PlayerPrefs.SetFloat ("car03_windowLVL", car03_windowbool);
						money.crystal1 -= 2f;
                        rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
                GUI.Label(new Rect((Screen.width / 2) + 270, (Screen.height / 2) + 133, 229, 62), "2");
			}
			// Writes akvarium back and saves 0 for car03's window.
			if (car03_windowbool == 1f){
                if (GUI.Button(new Rect((Screen.width / 2) + 147, (Screen.height / 2) + 128, 150, 45), GUIAS_button1, string.Empty)) {
					car03_windowmat.color = akvarium;
					car03_windowbool = 0f;
					PlayerPrefs.SetFloat ("car03_windowLVL", car03_windowbool);
                    rotator_reclam.reclam_on_easy = true;
				}
                GUI.Label(new Rect((Screen.width / 2) + 165, (Screen.height / 2) + 130, 229, 62), "Убрать");
			}
		}

		// car04's panel is drawn last, so if several select flags are true it ends up on top of
		// the others.
		if (select_car04 == true) {
            GUI.DrawTexture(new Rect((Screen.width / 2 /*поставили настройку по горизонтали по центру*/) - 360, (Screen.height / 2 /*поставили настройку по вертикали по центру*/) - 200,
                         720f   /*Ширина окна 720*/,
                         400f), GUIAS_main); /*Высота окна 400*/
            //Установить диалоговое окно
            GUI.Label(new Rect((Screen.width / 2) - 80, (Screen.height / 2) - 190, 200f, 50f), "Тюнинг");

            GUI.Label(new Rect((Screen.width / 2) - 210, (Screen.height / 2) - 135, 400f, 50f), "Спойлер");
            GUI.Label(new Rect((Screen.width / 2) + 145, (Screen.height / 2) - 135, 400f, 50f), "Выхлоп");
            GUI.Label(new Rect((Screen.width / 2) - 215, (Screen.height / 2) + 25, 400f, 50f), "Молдинги");
            GUI.Label(new Rect((Screen.width / 2) + 145, (Screen.height / 2) + 25, 400f, 50f), "Тонировка");

            GUI.skin.label.fontSize = 20;
            GUI.Label(new Rect((Screen.width / 2) - 210, (Screen.height / 2) - 95, 400f, 50f), "Установка спортивного");
            GUI.Label(new Rect((Screen.width / 2) - 210, (Screen.height / 2) - 70, 400f, 50f), "спойлера");

            GUI.Label(new Rect((Screen.width / 2) + 145, (Screen.height / 2) - 95, 400f, 50f), "Установка спортивной");
            GUI.Label(new Rect((Screen.width / 2) + 145, (Screen.height / 2) - 70, 400f, 50f), "выхлопной трубы");

            GUI.Label(new Rect((Screen.width / 2) - 210, (Screen.height / 2) + 65, 400f, 50f), "Воздухозаборники");
            GUI.Label(new Rect((Screen.width / 2) - 210, (Screen.height / 2) + 90, 400f, 50f), "на капот и крышу");

            GUI.Label(new Rect((Screen.width / 2) + 145, (Screen.height / 2) + 65, 400f, 50f), "Затонировать стекла");

            GUI.skin.label.fontSize = 28;

            if (car04_spoilerbool == 0f){
                if (GUI.Button(new Rect((Screen.width / 2) - 210, (Screen.height / 2) - 35, 100, 45), GUIAS_button1small, string.Empty)) {
					// Purchase and refusal behave as in the other panels but write car04 fields
					// and the "car04_spoilerLVL" key.
					if (money.money1 >= 900f){
                        car04_spoiler.active = true;
						car04_spoilerbool = 1f;
						PlayerPrefs.SetFloat ("car04_spoilerLVL", car04_spoilerbool);
						money.money1 -= 900f;
                        rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
                GUI.Label(new Rect((Screen.width / 2) - 190, (Screen.height / 2) - 30, 229, 62), "900$");
                if (GUI.Button(new Rect((Screen.width / 2) - 100, (Screen.height / 2) - 35, 85, 45), GUIAS_button2, string.Empty)) {
					if (money.crystal1 >= 5f){
                        car04_spoiler.active = true;
						car04_spoilerbool = 1f;
						PlayerPrefs.SetFloat ("car04_spoilerLVL", car04_spoilerbool);
						money.crystal1 -= 5f;
                        rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
                GUI.Label(new Rect((Screen.width / 2) - 85, (Screen.height / 2) - 30, 229, 62), "5");
			}
			// car04's spoiler remove button lies at the same rectangle corner as the money
			// purchase button, only 150 wide instead of 100.
			if (car04_spoilerbool == 1f){
                if (GUI.Button(new Rect((Screen.width / 2) - 210, (Screen.height / 2) - 35, 150, 45), GUIAS_button1, string.Empty)) {
                    car04_spoiler.active = false;
					car04_spoilerbool = 0f;
					PlayerPrefs.SetFloat ("car04_spoilerLVL", car04_spoilerbool);
                    rotator_reclam.reclam_on_easy = true;
				}
                GUI.Label(new Rect((Screen.width / 2) - 190, (Screen.height / 2) - 33, 229, 62), "Убрать");
			}
			
			if (car04_airbool == 0f){
                if (GUI.Button(new Rect((Screen.width / 2) - 210, (Screen.height / 2) + 128, 100, 45), GUIAS_button1small, string.Empty)){
					// A successful purchase sets the flag to 1 before the label line below runs,
					// but the price label is still drawn in this pass because the check that chose
					// this block already ran.
					if (money.money1 >= 500f){
						car04_air.active = true;
						car04_airbool = 1f;
						PlayerPrefs.SetFloat ("car04_airLVL", car04_airbool);
						money.money1 -= 500f;
                        rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
                GUI.Label(new Rect((Screen.width / 2) - 190, (Screen.height / 2) + 133, 229, 62), "500$");
                if (GUI.Button(new Rect((Screen.width / 2) - 100, (Screen.height / 2) + 128, 85, 45), GUIAS_button2, string.Empty)) {
					if (money.crystal1 >= 3f){
						car04_air.active = true;
						car04_airbool = 1f;
						PlayerPrefs.SetFloat ("car04_airLVL", car04_airbool);
						money.crystal1 -= 3f;
                        rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
                GUI.Label(new Rect((Screen.width / 2) - 85, (Screen.height / 2) + 133, 229, 62), "3");
			}
			// Remove branch for car04's air: no charge, and the saved key drops back to 0.
			if (car04_airbool == 1f){
                if (GUI.Button(new Rect((Screen.width / 2) - 210, (Screen.height / 2) + 128, 150, 45), GUIAS_button1, string.Empty)) {
                    car04_air.active = false;
					car04_airbool = 0f;
					PlayerPrefs.SetFloat ("car04_airLVL", car04_airbool);
                    rotator_reclam.reclam_on_easy = true;
				}
                GUI.Label(new Rect((Screen.width / 2) - 190, (Screen.height / 2) + 130, 229, 62), "Убрать");
			}
			
			if (car04_trubabool == 0f){
                if (GUI.Button(new Rect((Screen.width / 2) + 147, (Screen.height / 2) - 35, 100, 45), GUIAS_button1small, string.Empty)) {
					// car04's truba group costs 650 money, the highest money price after the 900
					// spoiler.
					if (money.money1 >= 650f){
						car04_truba.active = true;
						car04_truba_ex.active = true;
						car04_truba_ex2.active = true;
						car04_trubabool = 1f;
						PlayerPrefs.SetFloat ("car04_trubaLVL", car04_trubabool);
						money.money1 -= 650f;
                        rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
                GUI.Label(new Rect((Screen.width / 2) + 165, (Screen.height / 2) - 30, 229, 62), "650$");
                if (GUI.Button(new Rect((Screen.width / 2) + 255, (Screen.height / 2) - 35, 85, 45), GUIAS_button2, string.Empty)) {
					if (money.crystal1 >= 3f){
						car04_truba.active = true;
						car04_truba_ex.active = true;
						car04_truba_ex2.active = true;
						car04_trubabool = 1f;
						PlayerPrefs.SetFloat ("car04_trubaLVL", car04_trubabool);
						money.crystal1 -= 3f;
                        rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
                GUI.Label(new Rect((Screen.width / 2) + 270, (Screen.height / 2) - 30, 229, 62), "3");
			}
			// Clearing car04's truba saves 0, so the next Start hides all three of its objects.
			if (car04_trubabool == 1f){
                if (GUI.Button(new Rect((Screen.width / 2) + 147, (Screen.height / 2) - 35, 150, 45), GUIAS_button1, string.Empty)) {
                    car04_truba.active = false;
					car04_truba_ex.active = false;
					car04_truba_ex2.active = false;
					car04_trubabool = 0f;
					PlayerPrefs.SetFloat ("car04_trubaLVL", car04_trubabool);
                    rotator_reclam.reclam_on_easy = true;
				}
                GUI.Label(new Rect((Screen.width / 2) + 165, (Screen.height / 2) - 33, 229, 62), "Убрать");
			}
			
			if (car04_windowbool == 0f){
                if (GUI.Button(new Rect((Screen.width / 2) + 147, (Screen.height / 2) + 128, 100, 45), GUIAS_button1small, string.Empty)) {
					// The last purchase slot on screen. A refused click here still only sets
					// shop.shop_active.
					if (money.money1 >= 500f){
						car04_windowmat.color = tonirovka;
						car04_windowbool = 1f;
						PlayerPrefs.SetFloat ("car04_windowLVL", car04_windowbool);
						money.money1 -= 500f;
                        rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
                GUI.Label(new Rect((Screen.width / 2) + 165, (Screen.height / 2) + 133, 229, 62), "500$");
                if (GUI.Button(new Rect((Screen.width / 2) + 255, (Screen.height / 2) + 128, 85, 45), GUIAS_button2, string.Empty)) {
					if (money.crystal1 >= 2f){
						car04_windowmat.color = tonirovka;
						car04_windowbool = 1f;
						PlayerPrefs.SetFloat ("car04_windowLVL", car04_windowbool);
						money.crystal1 -= 2f;
                        rotator_reclam.reclam_on_easy = true;
					}
					else {
						shop.shop_active = true;
					}
				}
                GUI.Label(new Rect((Screen.width / 2) + 270, (Screen.height / 2) + 133, 229, 62), "2");
			}
			// Once its flag is 1 this slot keeps showing the remove button every OnGUI call until
			// it is clicked or the car's select flag clears.
			if (car04_windowbool == 1f){
                if (GUI.Button(new Rect((Screen.width / 2) + 147, (Screen.height / 2) + 128, 150, 45), GUIAS_button1, string.Empty)) {
					car04_windowmat.color = akvarium;
					car04_windowbool = 0f;
					PlayerPrefs.SetFloat ("car04_windowLVL", car04_windowbool);
                    rotator_reclam.reclam_on_easy = true;
				}
                // This caption sits 2 px higher than the price labels in purchase mode (+130
                // against +133), matching the other remove buttons.
                GUI.Label(new Rect((Screen.width / 2) + 165, (Screen.height / 2) + 130, 229, 62), "Убрать");
			}
		}
	}
}
