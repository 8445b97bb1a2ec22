/*
 * Sells and applies suspension-height and wheel upgrades for four cars through an immediate-mode
 * panel. Start reads each car's two saved levels from PlayerPrefs and rebuilds the car from them.
 * The suspension level moves the car's wheel-collider object, and the wheel level points the car's
 * CarControllerV2 at one of three sets of wheel transforms while activating the matching wheel
 * model. The trigger callbacks raise or clear a per-car selection flag when a collider tagged
 * car01 to car04 enters or leaves, and OnGUI draws a panel for every flagged car. A purchase
 * checks and deducts the shared money or crystal balance, applies the change at once, stores the
 * new level under the key Start reads, and sets an ad flag; a shortfall opens the shop instead.
 */
using UnityEngine;

/// <summary>
/// Unity calls the trigger methods below only when one of the two colliders involved is a trigger
/// and one of the objects carries a Rigidbody. Every per-car step appears four times with the same
/// structure. The differences are the keys, car01's nonzero x and z offsets, each car's level-0
/// height, and car04's fixed heights.
/// </summary>
public class trans_change : MonoBehaviour {


	/// <summary>
	/// Car roots. Each must carry a CarControllerV2, because GetComponent&lt;CarControllerV2&gt;()
	/// is dereferenced directly whenever wheels are applied; a car without one throws a
	/// NullReferenceException at that point.
	/// </summary>
	public GameObject car01;
	public GameObject car02;
	public GameObject car03;
	public GameObject car04;
	
	/// <summary>
	/// Objects whose localPosition sets suspension height. Only localPosition is written, so every
	/// height below is an offset in the object's parent space, not a world position.
	/// </summary>
	public GameObject car01_wheelcol;
	public GameObject car02_wheelcol;
	public GameObject car03_wheelcol;
	public GameObject car04_wheelcol;

	/// <summary>
	/// Three alternative wheel models for car01. After Start or any wheel purchase only the one
	/// matching car01_wheelbool (0, 1 or 2) is left active. The triples for car02 to car04 follow
	/// the same rule.
	/// </summary>
	public GameObject car01wheel1;
	public GameObject car01wheel2;
	public GameObject car01wheel3;

	public GameObject car02wheel1;
	public GameObject car02wheel2;
	public GameObject car02wheel3;

	public GameObject car03wheel1;
	public GameObject car03wheel2;
	public GameObject car03wheel3;

	public GameObject car04wheel1;
	public GameObject car04wheel2;
	public GameObject car04wheel3;

	/// <summary>
	/// Set and cleared by the trigger methods and read by OnGUI. Several can be true at once; then
	/// every flagged panel is drawn at the same screen rectangles, and the later car's block paints
	/// over the earlier one.
	/// </summary>
	public bool select_car01;
	public bool select_car02;
	public bool select_car03;
	public bool select_car04;

	/// <summary>
	/// "transbool" holds the suspension level and "wheelbool" the wheel level, kept as floats
	/// because they go through PlayerPrefs.SetFloat and GetFloat. Only 0, 1 and 2 have meaning.
	/// These small whole numbers round-trip exactly, so the == tests hold. A saved value outside
	/// them matches no branch and leaves the scene's position and wheel setup untouched.
	/// </summary>
	private float car01_transbool;
	private float car01_wheelbool;

	private float car02_transbool;
	private float car02_wheelbool;

	private float car03_transbool;
	private float car03_wheelbool;

	private float car04_transbool;
	private float car04_wheelbool;

	/// <summary>
	/// GUIAS_main is the panel background and GUIAS_button1 the wide cash button for suspension.
	/// GUIAS_button1small is the narrower cash button for wheels, GUIAS_button2 the crystal button,
	/// and GUIAS_installed the badge drawn in place of the buttons for a level that is already
	/// fitted.
	/// </summary>
	public Texture2D GUIAS_main;
	public Texture2D GUIAS_button1;
	public Texture2D GUIAS_button1small;
	public Texture2D GUIAS_button2;
	public Texture2D GUIAS_installed;

	/// <summary>
	/// Assigned to GUI.skin.font at the top of every OnGUI call.
	/// </summary>
	public Font GUIAS_font;

	/// <summary>
	/// Heights for suspension levels 1 and 2 on car01 to car03, used as the y of the wheel-collider
	/// object's localPosition. Level 0 uses a hard-coded height per car, and car04 ignores both
	/// fields. With the defaults on car02, level 1 sits 0.18 below its level 0 (0.24 - 0.06) and
	/// level 2 sits 0.10 above it.
	/// </summary>
	public float wheelcol_up = 0.06f;
	public float wheelcol_down = 0.34f; 

	/// <summary>
	/// Rebuilds the saved upgrades once, when the component starts; the panel buttons later repeat
	/// the same steps for a single car. For each car it restores suspension first and then wheels.
	/// The two do not touch the same objects, so their order within a car does not matter.
	/// </summary>
	void Start () {



		// The HasKey check covers a first run. With no saved entry the level is 0, the base setup.
		// Example: after lowered suspension has been bought, car01_TransLVL holds 2, and the next
		// Start puts the object at y = wheelcol_down (0.34 by default).
		if(PlayerPrefs.HasKey("car01_TransLVL")){
			car01_transbool = PlayerPrefs.GetFloat("car01_TransLVL");
		}else{car01_transbool = 0f;}

		// car01 keeps x 0.003136106 and z -0.6384895 at every level; only y changes, between
		// 0.2399998, wheelcol_up and wheelcol_down.
		if(car01_transbool == 0f){
			car01_wheelcol.transform.localPosition = new Vector3(0.003136106f,0.2399998f,-0.6384895f);
		}

		if(car01_transbool == 1f){
			car01_wheelcol.transform.localPosition = new Vector3(0.003136106f,wheelcol_up,-0.6384895f);
		}
		if(car01_transbool == 2f){
			car01_wheelcol.transform.localPosition = new Vector3(0.003136106f,wheelcol_down,-0.6384895f);
		}

		// The key string must match the SetFloat calls in OnGUI exactly, or the saved wheel level
		// is never found and the car falls back to level 0.
		if(PlayerPrefs.HasKey("car01_WheelLVL")){
			car01_wheelbool = PlayerPrefs.GetFloat("car01_WheelLVL");
		}else{car01_wheelbool = 0f;}

		// The controller slots and the visible model are switched together here and in every wheel
		// purchase below. Changing one without the other would leave the controller holding one
		// numbered set while another set's model is active.
		if(car01_wheelbool == 0f){

			// Each GetComponent call on car01 returns the first CarControllerV2 on it, so both
			// sides of every assignment refer to the same controller.
			car01.GetComponent<CarControllerV2>().FrontLeftWheelT = car01.GetComponent<CarControllerV2>().FLWheelTransform0;
			car01.GetComponent<CarControllerV2>().FrontRightWheelT = car01.GetComponent<CarControllerV2>().FRWheelTransform0;
			car01.GetComponent<CarControllerV2>().RearLeftWheelT = car01.GetComponent<CarControllerV2>().RLWheelTransform0;
			car01.GetComponent<CarControllerV2>().RearRightWheelT = car01.GetComponent<CarControllerV2>().RRWheelTransform0;

			// Setting active on all three objects, not only the chosen one, guarantees that a
			// model left active in the scene is switched off.
			car01wheel1.active = true;
			car01wheel2.active = false;
			car01wheel3.active = false;
		}

		// Level 1 moves the controller to the Transform1 set and activates only car01wheel2.
		if(car01_wheelbool == 1f){

			car01.GetComponent<CarControllerV2>().FrontLeftWheelT = car01.GetComponent<CarControllerV2>().FLWheelTransform1;
			car01.GetComponent<CarControllerV2>().FrontRightWheelT = car01.GetComponent<CarControllerV2>().FRWheelTransform1;
			car01.GetComponent<CarControllerV2>().RearLeftWheelT = car01.GetComponent<CarControllerV2>().RLWheelTransform1;
			car01.GetComponent<CarControllerV2>().RearRightWheelT = car01.GetComponent<CarControllerV2>().RRWheelTransform1;

			car01wheel1.active = false;
			car01wheel2.active = true;
			car01wheel3.active = false;
		}

		// Level 2 uses the Transform2 set and car01wheel3.
		if(car01_wheelbool == 2f){

			car01.GetComponent<CarControllerV2>().FrontLeftWheelT = car01.GetComponent<CarControllerV2>().FLWheelTransform2;
			car01.GetComponent<CarControllerV2>().FrontRightWheelT = car01.GetComponent<CarControllerV2>().FRWheelTransform2;
			car01.GetComponent<CarControllerV2>().RearLeftWheelT = car01.GetComponent<CarControllerV2>().RLWheelTransform2;
			car01.GetComponent<CarControllerV2>().RearRightWheelT = car01.GetComponent<CarControllerV2>().RRWheelTransform2;

			car01wheel1.active = false;
			car01wheel2.active = false;
			car01wheel3.active = true;
		}



		// **********************************************
		if(PlayerPrefs.HasKey("car02_TransLVL")){
			// car02 repeats car01's steps with its own keys. Its wheel-collider object sits at x =
			// z = 0, and level 0 puts it at y 0.24.
			car02_transbool = PlayerPrefs.GetFloat("car02_TransLVL");
		}else{car02_transbool = 0f;}
		
		if(car02_transbool == 0f){
			car02_wheelcol.transform.localPosition = new Vector3(0f,0.24f,0f);
		}
		
		// A saved 1 gives (0, 0.06, 0) with the default wheelcol_up.
		if(car02_transbool == 1f){
			car02_wheelcol.transform.localPosition = new Vector3(0f,wheelcol_up,0f);
		}
		if(car02_transbool == 2f){
			car02_wheelcol.transform.localPosition = new Vector3(0f,wheelcol_down,0f);
		}

		// Read under car02_WheelLVL, the same key the car02 wheel buttons write.
		if(PlayerPrefs.HasKey("car02_WheelLVL")){
			car02_wheelbool = PlayerPrefs.GetFloat("car02_WheelLVL");
		}else{car02_wheelbool = 0f;}
		
		// Same three wheel levels as car01, using car02's controller and car02wheel1 to
		// car02wheel3.
		if(car02_wheelbool == 0f){
			
			car02.GetComponent<CarControllerV2>().FrontLeftWheelT = car02.GetComponent<CarControllerV2>().FLWheelTransform0;
			car02.GetComponent<CarControllerV2>().FrontRightWheelT = car02.GetComponent<CarControllerV2>().FRWheelTransform0;
			car02.GetComponent<CarControllerV2>().RearLeftWheelT = car02.GetComponent<CarControllerV2>().RLWheelTransform0;
			car02.GetComponent<CarControllerV2>().RearRightWheelT = car02.GetComponent<CarControllerV2>().RRWheelTransform0;
			
			car02wheel1.active = true;
			car02wheel2.active = false;
			car02wheel3.active = false;
		}
		
		if(car02_wheelbool == 1f){
			
			car02.GetComponent<CarControllerV2>().FrontLeftWheelT = car02.GetComponent<CarControllerV2>().FLWheelTransform1;
			car02.GetComponent<CarControllerV2>().FrontRightWheelT = car02.GetComponent<CarControllerV2>().FRWheelTransform1;
			car02.GetComponent<CarControllerV2>().RearLeftWheelT = car02.GetComponent<CarControllerV2>().RLWheelTransform1;
			car02.GetComponent<CarControllerV2>().RearRightWheelT = car02.GetComponent<CarControllerV2>().RRWheelTransform1;
			
			car02wheel1.active = false;
			car02wheel2.active = true;
			car02wheel3.active = false;
		}
		
		if(car02_wheelbool == 2f){
			
			car02.GetComponent<CarControllerV2>().FrontLeftWheelT = car02.GetComponent<CarControllerV2>().FLWheelTransform2;
			car02.GetComponent<CarControllerV2>().FrontRightWheelT = car02.GetComponent<CarControllerV2>().FRWheelTransform2;
			car02.GetComponent<CarControllerV2>().RearLeftWheelT = car02.GetComponent<CarControllerV2>().RLWheelTransform2;
			car02.GetComponent<CarControllerV2>().RearRightWheelT = car02.GetComponent<CarControllerV2>().RRWheelTransform2;
			
			car02wheel1.active = false;
			car02wheel2.active = false;
			car02wheel3.active = true;
		}

		// *************************************************************
		if(PlayerPrefs.HasKey("car03_TransLVL")){
			// car03 follows the same pattern; its level-0 height is 0.26.
			car03_transbool = PlayerPrefs.GetFloat("car03_TransLVL");
		}else{car03_transbool = 0f;}
		
		// A missing key also lands here, because the value defaults to 0.
		if(car03_transbool == 0f){
			car03_wheelcol.transform.localPosition = new Vector3(0f,0.26f,0f);
		}
		
		if(car03_transbool == 1f){
			car03_wheelcol.transform.localPosition = new Vector3(0f,wheelcol_up,0f);
		}
		if(car03_transbool == 2f){
			car03_wheelcol.transform.localPosition = new Vector3(0f,wheelcol_down,0f);
		}
		
		// Wheel restore for car03 under car03_WheelLVL.
		if(PlayerPrefs.HasKey("car03_WheelLVL")){
			car03_wheelbool = PlayerPrefs.GetFloat("car03_WheelLVL");
		}else{car03_wheelbool = 0f;}
		
		if(car03_wheelbool == 0f){
			
			car03.GetComponent<CarControllerV2>().FrontLeftWheelT = car03.GetComponent<CarControllerV2>().FLWheelTransform0;
			car03.GetComponent<CarControllerV2>().FrontRightWheelT = car03.GetComponent<CarControllerV2>().FRWheelTransform0;
			car03.GetComponent<CarControllerV2>().RearLeftWheelT = car03.GetComponent<CarControllerV2>().RLWheelTransform0;
			car03.GetComponent<CarControllerV2>().RearRightWheelT = car03.GetComponent<CarControllerV2>().RRWheelTransform0;
			
			car03wheel1.active = true;
			car03wheel2.active = false;
			car03wheel3.active = false;
		}
		
		if(car03_wheelbool == 1f){
			
			car03.GetComponent<CarControllerV2>().FrontLeftWheelT = car03.GetComponent<CarControllerV2>().FLWheelTransform1;
			car03.GetComponent<CarControllerV2>().FrontRightWheelT = car03.GetComponent<CarControllerV2>().FRWheelTransform1;
			car03.GetComponent<CarControllerV2>().RearLeftWheelT = car03.GetComponent<CarControllerV2>().RLWheelTransform1;
			car03.GetComponent<CarControllerV2>().RearRightWheelT = car03.GetComponent<CarControllerV2>().RRWheelTransform1;
			
			car03wheel1.active = false;
			car03wheel2.active = true;
			car03wheel3.active = false;
		}
		
		if(car03_wheelbool == 2f){
			
			car03.GetComponent<CarControllerV2>().FrontLeftWheelT = car03.GetComponent<CarControllerV2>().FLWheelTransform2;
			car03.GetComponent<CarControllerV2>().FrontRightWheelT = car03.GetComponent<CarControllerV2>().FRWheelTransform2;
			car03.GetComponent<CarControllerV2>().RearLeftWheelT = car03.GetComponent<CarControllerV2>().RLWheelTransform2;
			car03.GetComponent<CarControllerV2>().RearRightWheelT = car03.GetComponent<CarControllerV2>().RRWheelTransform2;
			
			car03wheel1.active = false;
			car03wheel2.active = false;
			car03wheel3.active = true;
		}

		// ***************************************************************
		if(PlayerPrefs.HasKey("car04_TransLVL")){
			// car04 uses fixed heights of -0.487, -0.625 and -0.693 for levels 0, 1 and 2 instead
			// of wheelcol_up and wheelcol_down. Its OnGUI buttons repeat the last two numbers, so
			// a height change must be made in both places.
			car04_transbool = PlayerPrefs.GetFloat("car04_TransLVL");
		}else{car04_transbool = 0f;}
		
		if(car04_transbool == 0f){
			car04_wheelcol.transform.localPosition = new Vector3(0f,-0.487f,0f);
		}
		
		// -0.625 is 0.138 below level 0, and level 2's -0.693 is a further 0.068 lower.
		if(car04_transbool == 1f){
			car04_wheelcol.transform.localPosition = new Vector3(0f,-0.625f,0f);
		}
		if(car04_transbool == 2f){
			car04_wheelcol.transform.localPosition = new Vector3(0f,-0.693f,0f);
		}
		
		// car04's wheels follow the same three-level scheme as the other cars.
		if(PlayerPrefs.HasKey("car04_WheelLVL")){
			car04_wheelbool = PlayerPrefs.GetFloat("car04_WheelLVL");
		}else{car04_wheelbool = 0f;}
		
		if(car04_wheelbool == 0f){
			
			car04.GetComponent<CarControllerV2>().FrontLeftWheelT = car04.GetComponent<CarControllerV2>().FLWheelTransform0;
			car04.GetComponent<CarControllerV2>().FrontRightWheelT = car04.GetComponent<CarControllerV2>().FRWheelTransform0;
			car04.GetComponent<CarControllerV2>().RearLeftWheelT = car04.GetComponent<CarControllerV2>().RLWheelTransform0;
			car04.GetComponent<CarControllerV2>().RearRightWheelT = car04.GetComponent<CarControllerV2>().RRWheelTransform0;
			
			car04wheel1.active = true;
			car04wheel2.active = false;
			car04wheel3.active = false;
		}
		
		if(car04_wheelbool == 1f){
			
			car04.GetComponent<CarControllerV2>().FrontLeftWheelT = car04.GetComponent<CarControllerV2>().FLWheelTransform1;
			car04.GetComponent<CarControllerV2>().FrontRightWheelT = car04.GetComponent<CarControllerV2>().FRWheelTransform1;
			car04.GetComponent<CarControllerV2>().RearLeftWheelT = car04.GetComponent<CarControllerV2>().RLWheelTransform1;
			car04.GetComponent<CarControllerV2>().RearRightWheelT = car04.GetComponent<CarControllerV2>().RRWheelTransform1;
			
			car04wheel1.active = false;
			car04wheel2.active = true;
			car04wheel3.active = false;
		}
		
		if(car04_wheelbool == 2f){
			
			car04.GetComponent<CarControllerV2>().FrontLeftWheelT = car04.GetComponent<CarControllerV2>().FLWheelTransform2;
			car04.GetComponent<CarControllerV2>().FrontRightWheelT = car04.GetComponent<CarControllerV2>().FRWheelTransform2;
			car04.GetComponent<CarControllerV2>().RearLeftWheelT = car04.GetComponent<CarControllerV2>().RLWheelTransform2;
			car04.GetComponent<CarControllerV2>().RearRightWheelT = car04.GetComponent<CarControllerV2>().RRWheelTransform2;
			
			car04wheel1.active = false;
			car04wheel2.active = false;
			car04wheel3.active = true;
		}

	}

	void Update () {

	}

	/// <summary>
	/// Marks a car as present by the tag on the entering collider's object. CompareTag needs an
	/// exact match. Each test is separate, so one object sets only the flag of its own tag, and a
	/// collider with none of the four tags changes nothing.
	/// </summary>
	void OnTriggerEnter (Collider other){
		// The flag stays true until OnTriggerExit sees the same tag.
		if(other.CompareTag("car01")){
			select_car01 = true;
		}
		if(other.CompareTag("car02")){
			select_car02 = true;
		}
		if(other.CompareTag("car03")){
			select_car03 = true;
		}
		if(other.CompareTag("car04")){
			select_car04 = true;
		}
	}

	/// <summary>
	/// Clears the matching flag, so that car's panel is no longer drawn from the next OnGUI call
	/// on.
	/// </summary>
	void OnTriggerExit (Collider other){
		if(other.CompareTag("car01")){
			select_car01 = false;
		}
		if(other.CompareTag("car02")){
			select_car02 = false;
		}
		if(other.CompareTag("car03")){
			select_car03 = false;
		}
		if(other.CompareTag("car04")){
			select_car04 = false;
		}
	}

	/// <summary>
	/// Unity calls OnGUI several times per frame, for layout, repaint and input events, and the
	/// whole panel is rebuilt from the level fields and selection flags each time. GUI.Button
	/// returns true only in the call that handles the click, so each purchase block runs once per
	/// click. The field it changes then switches that slot to its badge on the next pass.
	/// </summary>
	void OnGUI(){

		// Written into the current skin's label style before any label is drawn, so every label in
		// the panels below uses size 28, black text and GUIAS_font.
		GUI.skin.label.fontSize = 28;
		GUI.skin.label.normal.textColor = Color.black;
		GUI.skin.font = GUIAS_font;

		// The four car panels are separate if-blocks, not else-ifs, so each true flag draws its
		// own panel.
		if(select_car01){

			// The background is centred on the screen. At 1280x720, Screen.width/2 = 640 and
			// Screen.height/2 = 360 give a 720x400 rect at (280, 160). Integer division drops the
			// half pixel on odd sizes, for example 1281/2 = 640.
			GUI.DrawTexture(new Rect(Screen.width/2-360,Screen.height/2-200,720,400),GUIAS_main);

			// The header reads "tire fitting" and the left-hand label "suspension setup". Wheel
			// options sit right of centre and suspension options left of it.
			GUI.Label(new Rect((Screen.width/2) - 80,Screen.height/2 - 190,200,50),("Шиномонтаж"));
			GUI.Label(new Rect((Screen.width/2) - 320,Screen.height/2 - 7,400,50),("Настройка подвески"));
			

			// уровни подвесок
			if(car01_transbool == 1f){
				
				// Suspension slot 1 (raise). When level 1 is fitted, only the installed badge is
				// drawn. Otherwise the else branch draws the cash button, its two labels, the
				// crystal button and its label. Level 0 has no slot here, so the panel offers only
				// levels 1 and 2.
				GUI.DrawTexture(new Rect((Screen.width/2) - 350,Screen.height/2 + 25,340,80),GUIAS_installed);}else{
				
				// Cash route for 150 money. At 1280x720 this button spans x 290 to 519 and y 395
				// to 457, and the crystal button beside it starts at x 525.
				if(GUI.Button(new Rect((Screen.width/2) - 350,Screen.height/2 + 35,229,62),GUIAS_button1,"")){
					// Because the test is >=, an exact balance buys: money1 = 150 leaves 0. A
					// balance of 149 fails, and the else branch only sets shop.shop_active;
					// nothing else changes.
					if(money.money1 >= 150){
						// The position is applied in the same call as the purchase, so the car
						// changes at once without waiting for the next Start.
						car01_wheelcol.transform.localPosition = new Vector3(0.003136106f,wheelcol_up,-0.6384895f);
						car01_transbool = 1f;
						// Stored under the key Start reads, so the height is restored after a
						// restart.
						PlayerPrefs.SetFloat("car01_TransLVL", car01_transbool);
						// money.money1 and money.crystal1 are static fields of another class,
						// shared with the rest of the game. The deduction follows the check in the
						// same call.
						money.money1 -= 150;
						// Every successful purchase, whether paid in cash or crystals, sets this
						// static flag on rotator_reclam. Nothing in this class clears it.
						rotator_reclam.reclam_on_easy = true;
					}else{shop.shop_active = true;}

				}	
				
				// The "raise" label and the price label overlay the button image at fixed offsets.
				// They sit inside the else branch, so they disappear together with the buttons
				// once the level is fitted.
				GUI.Label(new Rect((Screen.width/2) - 335,Screen.height/2 + 48,229,62),("Поднять"));
				GUI.Label(new Rect((Screen.width/2) - 205,Screen.height/2 + 48,229,62),("150$"));
				
				// Crystal route: the same result as the cash button, for 1 crystal instead of 150
				// money.
				if(GUI.Button(new Rect((Screen.width/2) - 115,Screen.height/2 + 35,98,62),GUIAS_button2,"")){
					// crystal1 = 0 fails and only opens the shop.
					if(money.crystal1 >= 1){
						car01_wheelcol.transform.localPosition = new Vector3(0.003136106f,wheelcol_up,-0.6384895f);
						car01_transbool = 1f;
						PlayerPrefs.SetFloat("car01_TransLVL", car01_transbool);						
						money.crystal1 -= 1;
						rotator_reclam.reclam_on_easy = true;
					}else{shop.shop_active = true;}
				}
				
				GUI.Label(new Rect((Screen.width/2) - 90,Screen.height/2 + 48,229,62),("1"));						
				
				
			}
			
			// Suspension slot 2 (lower) mirrors slot 1 with wheelcol_down. The slots do not
			// exclude each other: with level 1 fitted, slot 2 still shows its buttons, and buying
			// it moves the object again and overwrites the saved level.
			if(car01_transbool == 2f){
				
				// Slot 2's badge sits 85 pixels below slot 1's badge (y +110 against +25).
				GUI.DrawTexture(new Rect((Screen.width/2) - 350,Screen.height/2 + 110,340,80),GUIAS_installed);}else{
				
				// Same 150-money price as raising, with a button 70 pixels below slot 1's button.
				if(GUI.Button(new Rect((Screen.width/2) - 350,Screen.height/2 + 105,229,62),GUIAS_button1,"")){
					if(money.money1 >= 150){
						car01_wheelcol.transform.localPosition = new Vector3(0.003136106f,wheelcol_down,-0.6384895f);
						car01_transbool = 2f;
						PlayerPrefs.SetFloat("car01_TransLVL", car01_transbool);
						money.money1 -= 150;
						rotator_reclam.reclam_on_easy = true;
					}else{shop.shop_active = true;}
				}
				
				// The "lower" label.
				GUI.Label(new Rect((Screen.width/2) - 335,Screen.height/2 + 118,229,62),("Опустить"));
				GUI.Label(new Rect((Screen.width/2) - 205,Screen.height/2 + 118,229,62),("150$"));
				
				if(GUI.Button(new Rect((Screen.width/2) - 115,Screen.height/2 + 105,98,62),GUIAS_button2,"")){
					if(money.crystal1 >= 1){
						car01_wheelcol.transform.localPosition = new Vector3(0.003136106f,wheelcol_down,-0.6384895f);
						car01_transbool = 2f;
						PlayerPrefs.SetFloat("car01_TransLVL", car01_transbool);		
						money.crystal1 -= 1;
						rotator_reclam.reclam_on_easy = true;
					}else{shop.shop_active = true;}
				}
				
				GUI.Label(new Rect((Screen.width/2) - 90,Screen.height/2 + 118,229,62),("1"));						
				
				
			}



			// шины


			if(car01_wheelbool == 0f){
				
				// Wheel slot 0 (base wheels). Unlike suspension, the base level has its own slot
				// here. Refitting it after another set has been bought costs 150 money or 1
				// crystal.
				GUI.DrawTexture(new Rect((Screen.width/2) ,Screen.height/2 - 120,340,80),GUIAS_installed);}else{
				
				// Repeats Start's level-0 branch: the controller slots, then the active model,
				// then the saved level.
				if(GUI.Button(new Rect((Screen.width/2) + 105,Screen.height/2 - 103,138,62),GUIAS_button1small,"")){
					// The price check guards the whole block, so on a shortfall the controller,
					// the models and the saved level all keep their old values.
					if(money.money1 >= 150){
						// All four controller slots are taken from the same numbered set.
						car01.GetComponent<CarControllerV2>().FrontLeftWheelT = car01.GetComponent<CarControllerV2>().FLWheelTransform0;
						car01.GetComponent<CarControllerV2>().FrontRightWheelT = car01.GetComponent<CarControllerV2>().FRWheelTransform0;
						car01.GetComponent<CarControllerV2>().RearLeftWheelT = car01.GetComponent<CarControllerV2>().RLWheelTransform0;
						car01.GetComponent<CarControllerV2>().RearRightWheelT = car01.GetComponent<CarControllerV2>().RRWheelTransform0;
						
						// Exactly one of the three models is left active.
						car01wheel1.active = true;
						car01wheel2.active = false;
						car01wheel3.active = false;

						// The field is updated together with the key, so the next OnGUI pass draws
						// this slot's badge instead of its buttons.
						car01_wheelbool = 0f;
						PlayerPrefs.SetFloat("car01_WheelLVL", car01_wheelbool);
						money.money1 -= 150;
						rotator_reclam.reclam_on_easy = true;
					}else{shop.shop_active = true;}

				}	
				
				// The price labels are separate from the numbers in the checks and deductions.
				// Here "150$" matches money1 >= 150 and -= 150, and the two must be kept in step
				// by hand.
				GUI.Label(new Rect((Screen.width/2) + 145,Screen.height/2 - 90,229,62),("150$"));
				
				// Crystal route for wheel slot 0: 1 crystal, otherwise the same steps as the cash
				// button.
				if(GUI.Button(new Rect((Screen.width/2) + 250,Screen.height/2 - 103,98,62),GUIAS_button2,"")){
					if(money.crystal1 >= 1){
						car01.GetComponent<CarControllerV2>().FrontLeftWheelT = car01.GetComponent<CarControllerV2>().FLWheelTransform0;
						car01.GetComponent<CarControllerV2>().FrontRightWheelT = car01.GetComponent<CarControllerV2>().FRWheelTransform0;
						car01.GetComponent<CarControllerV2>().RearLeftWheelT = car01.GetComponent<CarControllerV2>().RLWheelTransform0;
						car01.GetComponent<CarControllerV2>().RearRightWheelT = car01.GetComponent<CarControllerV2>().RRWheelTransform0;
						
						car01wheel1.active = true;
						car01wheel2.active = false;
						car01wheel3.active = false;

						car01_wheelbool = 0f;
						PlayerPrefs.SetFloat("car01_WheelLVL", car01_wheelbool);		
						money.crystal1 -= 1;
						rotator_reclam.reclam_on_easy = true;
					}else{shop.shop_active = true;}
				}
				
				GUI.Label(new Rect((Screen.width/2) + 275,Screen.height/2 - 90,229,62),("1"));						
				
				
			}

			// Wheel slot 1 costs 300 money or 2 crystals. Its badge is 100 pixels below slot 0's
			// badge.
			if(car01_wheelbool == 1f){
				
				GUI.DrawTexture(new Rect((Screen.width/2) ,Screen.height/2 - 20,340,80),GUIAS_installed);}else{
				
				if(GUI.Button(new Rect((Screen.width/2) + 105,Screen.height/2 -5,138,62),GUIAS_button1small,"")){
					// Example: money1 = 320 passes and leaves 20, while 299 fails and opens the
					// shop.
					if(money.money1 >= 300){
						car01.GetComponent<CarControllerV2>().FrontLeftWheelT = car01.GetComponent<CarControllerV2>().FLWheelTransform1;
						car01.GetComponent<CarControllerV2>().FrontRightWheelT = car01.GetComponent<CarControllerV2>().FRWheelTransform1;
						car01.GetComponent<CarControllerV2>().RearLeftWheelT = car01.GetComponent<CarControllerV2>().RLWheelTransform1;
						car01.GetComponent<CarControllerV2>().RearRightWheelT = car01.GetComponent<CarControllerV2>().RRWheelTransform1;
						
						car01wheel1.active = false;
						car01wheel2.active = true;
						car01wheel3.active = false;

						car01_wheelbool = 1f;
						PlayerPrefs.SetFloat("car01_WheelLVL", car01_wheelbool);
						money.money1 -= 300;
						rotator_reclam.reclam_on_easy = true;
					}else{shop.shop_active = true;}
				}	
				
				GUI.Label(new Rect((Screen.width/2) + 145,Screen.height/2 + 8,229,62),("300$"));
				
				if(GUI.Button(new Rect((Screen.width/2) + 250,Screen.height/2 -5,98,62),GUIAS_button2,"")){
					// Both the check and the deduction use 2, matching the "2" label.
					if(money.crystal1 >= 2){
						car01.GetComponent<CarControllerV2>().FrontLeftWheelT = car01.GetComponent<CarControllerV2>().FLWheelTransform1;
						car01.GetComponent<CarControllerV2>().FrontRightWheelT = car01.GetComponent<CarControllerV2>().FRWheelTransform1;
						car01.GetComponent<CarControllerV2>().RearLeftWheelT = car01.GetComponent<CarControllerV2>().RLWheelTransform1;
						car01.GetComponent<CarControllerV2>().RearRightWheelT = car01.GetComponent<CarControllerV2>().RRWheelTransform1;
						
						car01wheel1.active = false;
						car01wheel2.active = true;
						car01wheel3.active = false;

						car01_wheelbool = 1f;
						PlayerPrefs.SetFloat("car01_WheelLVL", car01_wheelbool);
						money.crystal1 -= 2;
						rotator_reclam.reclam_on_easy = true;
					}else{shop.shop_active = true;}
				}
				
				GUI.Label(new Rect((Screen.width/2) + 275,Screen.height/2 + 8,229,62),("2"));						
				
				
			}

			// Wheel slot 2 costs 500 money or 3 crystals. The three wheel badges sit at y offsets
			// -120, -20 and +80, each slot 100 pixels below the previous one, with its buttons 15
			// pixels lower than its badge.
			if(car01_wheelbool == 2f){
				
				GUI.DrawTexture(new Rect((Screen.width/2) ,Screen.height/2 + 80,340,80),GUIAS_installed);}else{
				
				if(GUI.Button(new Rect((Screen.width/2) + 105,Screen.height/2 + 95,138,62),GUIAS_button1small,"")){
					// The highest cash price in the panel. money1 = 499 fails and opens the shop.
					if(money.money1 >= 500){
						car01.GetComponent<CarControllerV2>().FrontLeftWheelT = car01.GetComponent<CarControllerV2>().FLWheelTransform2;
						car01.GetComponent<CarControllerV2>().FrontRightWheelT = car01.GetComponent<CarControllerV2>().FRWheelTransform2;
						car01.GetComponent<CarControllerV2>().RearLeftWheelT = car01.GetComponent<CarControllerV2>().RLWheelTransform2;
						car01.GetComponent<CarControllerV2>().RearRightWheelT = car01.GetComponent<CarControllerV2>().RRWheelTransform2;
						
						car01wheel1.active = false;
						car01wheel2.active = false;
						car01wheel3.active = true;
						car01_wheelbool = 2f;
						PlayerPrefs.SetFloat("car01_WheelLVL", car01_wheelbool);	
						money.money1 -= 500;
						rotator_reclam.reclam_on_easy = true;
					}else{shop.shop_active = true;}		
				}	
				
				GUI.Label(new Rect((Screen.width/2) + 145,Screen.height/2 + 108,229,62),("500$"));
				
				if(GUI.Button(new Rect((Screen.width/2) + 250,Screen.height/2 + 95,98,62),GUIAS_button2,"")){
					// crystal1 = 2 fails here and only sets shop.shop_active. crystal1 = 3
					// succeeds and leaves 0.
					if(money.crystal1 >= 3){
						
						car01.GetComponent<CarControllerV2>().FrontLeftWheelT = car01.GetComponent<CarControllerV2>().FLWheelTransform2;
						car01.GetComponent<CarControllerV2>().FrontRightWheelT = car01.GetComponent<CarControllerV2>().FRWheelTransform2;
						car01.GetComponent<CarControllerV2>().RearLeftWheelT = car01.GetComponent<CarControllerV2>().RLWheelTransform2;
						car01.GetComponent<CarControllerV2>().RearRightWheelT = car01.GetComponent<CarControllerV2>().RRWheelTransform2;
						
						car01wheel1.active = false;
						car01wheel2.active = false;
						car01wheel3.active = true;
						car01_wheelbool = 2f;
						PlayerPrefs.SetFloat("car01_WheelLVL", car01_wheelbool);	
						money.crystal1 -= 3;
						rotator_reclam.reclam_on_easy = true;
					}else{shop.shop_active = true;}	
				}
				
				GUI.Label(new Rect((Screen.width/2) + 275,Screen.height/2 + 108,229,62),("3"));						


			
			}
			
			
		}

		// The car02 panel uses the same layout, prices and rules as car01, with car02's positions
		// and keys. It is drawn at the same rects, so when car01 is also flagged, this panel
		// paints over it.
		if(select_car02){
			
			// Same centred 720x400 background as every panel.
			GUI.DrawTexture(new Rect(Screen.width/2-360,Screen.height/2-200,720,400),GUIAS_main);

			GUI.Label(new Rect((Screen.width/2) - 80,Screen.height/2 - 190,200,50),("Шиномонтаж"));
			GUI.Label(new Rect((Screen.width/2) - 320,Screen.height/2 - 7,400,50),("Настройка подвески"));

			
			// уровни подвесок
			if(car02_transbool == 1f){
				
				// Suspension slot 1 for car02. It is hidden behind the badge when car02_transbool
				// is 1.
				GUI.DrawTexture(new Rect((Screen.width/2) - 350,Screen.height/2 + 25,340,80),GUIAS_installed);}else{
				
				if(GUI.Button(new Rect((Screen.width/2) - 350,Screen.height/2 + 35,229,62),GUIAS_button1,"")){
					if(money.money1 >= 150){
						// For car02 both x and z are 0, as in Start.
						car02_wheelcol.transform.localPosition = new Vector3(0f,wheelcol_up,0f);
						car02_transbool = 1f;
						PlayerPrefs.SetFloat("car02_TransLVL", car02_transbool);
						money.money1 -= 150;
						rotator_reclam.reclam_on_easy = true;
					}else{shop.shop_active = true;}

				}	
				
				GUI.Label(new Rect((Screen.width/2) - 335,Screen.height/2 + 48,229,62),("Поднять"));
				GUI.Label(new Rect((Screen.width/2) - 205,Screen.height/2 + 48,229,62),("150$"));
				
				if(GUI.Button(new Rect((Screen.width/2) - 115,Screen.height/2 + 35,98,62),GUIAS_button2,"")){
					if(money.crystal1 >= 1){
						car02_wheelcol.transform.localPosition = new Vector3(0f,wheelcol_up,0f);
						car02_transbool = 1f;
						PlayerPrefs.SetFloat("car02_TransLVL", car02_transbool);						
						money.crystal1 -= 1;
						rotator_reclam.reclam_on_easy = true;
					}else{shop.shop_active = true;}
				}
				
				GUI.Label(new Rect((Screen.width/2) - 90,Screen.height/2 + 48,229,62),("1"));						
				
				
			}
			
			// Slot 2 for car02 stays available even when level 1 is fitted.
			if(car02_transbool == 2f){
				
				GUI.DrawTexture(new Rect((Screen.width/2) - 350,Screen.height/2 + 110,340,80),GUIAS_installed);}else{
				
				if(GUI.Button(new Rect((Screen.width/2) - 350,Screen.height/2 + 105,229,62),GUIAS_button1,"")){
					if(money.money1 >= 150){
						// Same position as Start's level-2 branch for car02.
						car02_wheelcol.transform.localPosition = new Vector3(0f,wheelcol_down,0f);
						car02_transbool = 2f;
						PlayerPrefs.SetFloat("car02_TransLVL", car02_transbool);
						money.money1 -= 150;
						rotator_reclam.reclam_on_easy = true;
					}else{shop.shop_active = true;}
				}
				
				GUI.Label(new Rect((Screen.width/2) - 335,Screen.height/2 + 118,229,62),("Опустить"));
				GUI.Label(new Rect((Screen.width/2) - 205,Screen.height/2 + 118,229,62),("150$"));
				
				if(GUI.Button(new Rect((Screen.width/2) - 115,Screen.height/2 + 105,98,62),GUIAS_button2,"")){
					if(money.crystal1 >= 1){
						car02_wheelcol.transform.localPosition = new Vector3(0f,wheelcol_down,0f);
						car02_transbool = 2f;
						PlayerPrefs.SetFloat("car02_TransLVL", car02_transbool);		
						money.crystal1 -= 1;
						rotator_reclam.reclam_on_easy = true;
					}else{shop.shop_active = true;}
				}
				
				GUI.Label(new Rect((Screen.width/2) - 90,Screen.height/2 + 118,229,62),("1"));						
				
				
			}

			// шины


			if(car02_wheelbool == 0f){
				
				// Wheel slot 0 for car02 costs 150 money or 1 crystal.
				GUI.DrawTexture(new Rect((Screen.width/2) ,Screen.height/2 - 120,340,80),GUIAS_installed);}else{
				
				if(GUI.Button(new Rect((Screen.width/2) + 105,Screen.height/2 - 103,138,62),GUIAS_button1small,"")){
					if(money.money1 >= 150){
						car02.GetComponent<CarControllerV2>().FrontLeftWheelT = car02.GetComponent<CarControllerV2>().FLWheelTransform0;
						car02.GetComponent<CarControllerV2>().FrontRightWheelT = car02.GetComponent<CarControllerV2>().FRWheelTransform0;
						car02.GetComponent<CarControllerV2>().RearLeftWheelT = car02.GetComponent<CarControllerV2>().RLWheelTransform0;
						car02.GetComponent<CarControllerV2>().RearRightWheelT = car02.GetComponent<CarControllerV2>().RRWheelTransform0;
						
						car02wheel1.active = true;
						car02wheel2.active = false;
						car02wheel3.active = false;
						
						car02_wheelbool = 0f;
						PlayerPrefs.SetFloat("car02_WheelLVL", car02_wheelbool);
						money.money1 -= 150;
						rotator_reclam.reclam_on_easy = true;
					}else{shop.shop_active = true;}
				}	
				
				GUI.Label(new Rect((Screen.width/2) + 145,Screen.height/2 - 90,229,62),("150$"));
				
				if(GUI.Button(new Rect((Screen.width/2) + 250,Screen.height/2 - 103,98,62),GUIAS_button2,"")){
					if(money.crystal1 >= 1){
						car02.GetComponent<CarControllerV2>().FrontLeftWheelT = car02.GetComponent<CarControllerV2>().FLWheelTransform0;
						car02.GetComponent<CarControllerV2>().FrontRightWheelT = car02.GetComponent<CarControllerV2>().FRWheelTransform0;
						car02.GetComponent<CarControllerV2>().RearLeftWheelT = car02.GetComponent<CarControllerV2>().RLWheelTransform0;
						car02.GetComponent<CarControllerV2>().RearRightWheelT = car02.GetComponent<CarControllerV2>().RRWheelTransform0;
						
						car02wheel1.active = true;
						car02wheel2.active = false;
						car02wheel3.active = false;
						
						car02_wheelbool = 0f;
						PlayerPrefs.SetFloat("car02_WheelLVL", car02_wheelbool);
						money.crystal1 -= 1;
						rotator_reclam.reclam_on_easy = true;
					}else{shop.shop_active = true;}
				}
				
				GUI.Label(new Rect((Screen.width/2) + 275,Screen.height/2 - 90,229,62),("1"));						
				
				
			}
			
			// Wheel slot 1 for car02 costs 300 money or 2 crystals.
			if(car02_wheelbool == 1f){
				
				GUI.DrawTexture(new Rect((Screen.width/2) ,Screen.height/2 - 20,340,80),GUIAS_installed);}else{
				
				if(GUI.Button(new Rect((Screen.width/2) + 105,Screen.height/2 -5,138,62),GUIAS_button1small,"")){
					if(money.money1 >= 300){
						car02.GetComponent<CarControllerV2>().FrontLeftWheelT = car02.GetComponent<CarControllerV2>().FLWheelTransform1;
						car02.GetComponent<CarControllerV2>().FrontRightWheelT = car02.GetComponent<CarControllerV2>().FRWheelTransform1;
						car02.GetComponent<CarControllerV2>().RearLeftWheelT = car02.GetComponent<CarControllerV2>().RLWheelTransform1;
						car02.GetComponent<CarControllerV2>().RearRightWheelT = car02.GetComponent<CarControllerV2>().RRWheelTransform1;
						
						car02wheel1.active = false;
						car02wheel2.active = true;
						car02wheel3.active = false;
						
						car02_wheelbool = 1f;
						PlayerPrefs.SetFloat("car02_WheelLVL", car02_wheelbool);
						money.money1 -= 300;
						rotator_reclam.reclam_on_easy = true;
					}else{shop.shop_active = true;}
				}	
				
				GUI.Label(new Rect((Screen.width/2) + 145,Screen.height/2 + 8,229,62),("300$"));
				
				if(GUI.Button(new Rect((Screen.width/2) + 250,Screen.height/2 -5,98,62),GUIAS_button2,"")){
					if(money.crystal1 >= 2){
						car02.GetComponent<CarControllerV2>().FrontLeftWheelT = car02.GetComponent<CarControllerV2>().FLWheelTransform1;
						car02.GetComponent<CarControllerV2>().FrontRightWheelT = car02.GetComponent<CarControllerV2>().FRWheelTransform1;
						car02.GetComponent<CarControllerV2>().RearLeftWheelT = car02.GetComponent<CarControllerV2>().RLWheelTransform1;
						car02.GetComponent<CarControllerV2>().RearRightWheelT = car02.GetComponent<CarControllerV2>().RRWheelTransform1;
						
						car02wheel1.active = false;
						car02wheel2.active = true;
						car02wheel3.active = false;
						
						car02_wheelbool = 1f;
						PlayerPrefs.SetFloat("car02_WheelLVL", car02_wheelbool);
						money.crystal1 -= 2;
						rotator_reclam.reclam_on_easy = true;
					}else{shop.shop_active = true;}
				}
				
				GUI.Label(new Rect((Screen.width/2) + 275,Screen.height/2 + 8,229,62),("2"));						
				
				
			}
			
			// Wheel slot 2 for car02 costs 500 money or 3 crystals.
			if(car02_wheelbool == 2f){
				
				GUI.DrawTexture(new Rect((Screen.width/2) ,Screen.height/2 + 80,340,80),GUIAS_installed);}else{
				
				if(GUI.Button(new Rect((Screen.width/2) + 105,Screen.height/2 + 95,138,62),GUIAS_button1small,"")){
					if(money.money1 >= 500){
						car02.GetComponent<CarControllerV2>().FrontLeftWheelT = car02.GetComponent<CarControllerV2>().FLWheelTransform2;
						car02.GetComponent<CarControllerV2>().FrontRightWheelT = car02.GetComponent<CarControllerV2>().FRWheelTransform2;
						car02.GetComponent<CarControllerV2>().RearLeftWheelT = car02.GetComponent<CarControllerV2>().RLWheelTransform2;
						car02.GetComponent<CarControllerV2>().RearRightWheelT = car02.GetComponent<CarControllerV2>().RRWheelTransform2;
						
						car02wheel1.active = false;
						car02wheel2.active = false;
						car02wheel3.active = true;
						car02_wheelbool = 2f;
						PlayerPrefs.SetFloat("car02_WheelLVL", car02_wheelbool);	
						money.money1 -= 500;
						rotator_reclam.reclam_on_easy = true;
					}else{shop.shop_active = true;}		
				}	
				
				GUI.Label(new Rect((Screen.width/2) + 145,Screen.height/2 + 108,229,62),("500$"));
				
				if(GUI.Button(new Rect((Screen.width/2) + 250,Screen.height/2 + 95,98,62),GUIAS_button2,"")){
					if(money.crystal1 >= 3){
						
						car02.GetComponent<CarControllerV2>().FrontLeftWheelT = car02.GetComponent<CarControllerV2>().FLWheelTransform2;
						car02.GetComponent<CarControllerV2>().FrontRightWheelT = car02.GetComponent<CarControllerV2>().FRWheelTransform2;
						car02.GetComponent<CarControllerV2>().RearLeftWheelT = car02.GetComponent<CarControllerV2>().RLWheelTransform2;
						car02.GetComponent<CarControllerV2>().RearRightWheelT = car02.GetComponent<CarControllerV2>().RRWheelTransform2;
						
						car02wheel1.active = false;
						car02wheel2.active = false;
						car02wheel3.active = true;
						car02_wheelbool = 2f;
						PlayerPrefs.SetFloat("car02_WheelLVL", car02_wheelbool);	
						money.crystal1 -= 3;
						rotator_reclam.reclam_on_easy = true;
					}else{shop.shop_active = true;}	
				}
				
				GUI.Label(new Rect((Screen.width/2) + 275,Screen.height/2 + 108,229,62),("3"));						
				
				
			}
			
			
			
		}
		
		// The car03 panel repeats the car02 panel with car03's objects and keys. Its level-0
		// height of 0.26 is used only in Start, since no button here returns to level 0.
		if(select_car03){

			GUI.DrawTexture(new Rect(Screen.width/2-360,Screen.height/2-200,720,400),GUIAS_main);
			
			GUI.Label(new Rect((Screen.width/2) - 80,Screen.height/2 - 190,200,50),("Шиномонтаж"));
			GUI.Label(new Rect((Screen.width/2) - 320,Screen.height/2 - 7,400,50),("Настройка подвески"));
			
			
			// уровни подвесок
			if(car03_transbool == 1f){
				
				// Suspension slot 1 for car03.
				GUI.DrawTexture(new Rect((Screen.width/2) - 350,Screen.height/2 + 25,340,80),GUIAS_installed);}else{
				
				if(GUI.Button(new Rect((Screen.width/2) - 350,Screen.height/2 + 35,229,62),GUIAS_button1,"")){
					if(money.money1 >= 150){
						// Uses wheelcol_up, the same field as car01 and car02, so one Inspector
						// value changes all three cars.
						car03_wheelcol.transform.localPosition = new Vector3(0f,wheelcol_up,0f);
						car03_transbool = 1f;
						PlayerPrefs.SetFloat("car03_TransLVL", car03_transbool);
						money.money1 -= 150;
						rotator_reclam.reclam_on_easy = true;
					}else{shop.shop_active = true;}

				}	
				
				GUI.Label(new Rect((Screen.width/2) - 335,Screen.height/2 + 48,229,62),("Поднять"));
				GUI.Label(new Rect((Screen.width/2) - 205,Screen.height/2 + 48,229,62),("150$"));
				
				if(GUI.Button(new Rect((Screen.width/2) - 115,Screen.height/2 + 35,98,62),GUIAS_button2,"")){
					if(money.crystal1 >= 1){
						car03_wheelcol.transform.localPosition = new Vector3(0f,wheelcol_up,0f);
						car03_transbool = 1f;
						PlayerPrefs.SetFloat("car03_TransLVL", car03_transbool);		
						money.crystal1 -= 1;
						rotator_reclam.reclam_on_easy = true;
					}else{shop.shop_active = true;}
				}
				
				GUI.Label(new Rect((Screen.width/2) - 90,Screen.height/2 + 48,229,62),("1"));						
				
				
			}
			
			// Suspension slot 2 for car03.
			if(car03_transbool == 2f){
				
				GUI.DrawTexture(new Rect((Screen.width/2) - 350,Screen.height/2 + 110,340,80),GUIAS_installed);}else{
				
				if(GUI.Button(new Rect((Screen.width/2) - 350,Screen.height/2 + 105,229,62),GUIAS_button1,"")){
					if(money.money1 >= 150){
						car03_wheelcol.transform.localPosition = new Vector3(0f,wheelcol_down,0f);
						car03_transbool = 2f;
						PlayerPrefs.SetFloat("car03_TransLVL", car03_transbool);
						money.money1 -= 150;
						rotator_reclam.reclam_on_easy = true;
					}else{shop.shop_active = true;}
				}
				
				GUI.Label(new Rect((Screen.width/2) - 335,Screen.height/2 + 118,229,62),("Опустить"));
				GUI.Label(new Rect((Screen.width/2) - 205,Screen.height/2 + 118,229,62),("150$"));
				
				if(GUI.Button(new Rect((Screen.width/2) - 115,Screen.height/2 + 105,98,62),GUIAS_button2,"")){
					if(money.crystal1 >= 1){
						car03_wheelcol.transform.localPosition = new Vector3(0f,wheelcol_down,0f);
						car03_transbool = 2f;
						PlayerPrefs.SetFloat("car03_TransLVL", car03_transbool);		
						money.crystal1 -= 1;
						rotator_reclam.reclam_on_easy = true;
					}else{shop.shop_active = true;}
				}
				
				GUI.Label(new Rect((Screen.width/2) - 90,Screen.height/2 + 118,229,62),("1"));						
				
				
			}
			
			
			// шины
			if(car03_wheelbool == 0f){
				
				// Wheel slot 0 for car03.
				GUI.DrawTexture(new Rect((Screen.width/2) ,Screen.height/2 - 120,340,80),GUIAS_installed);}else{
				
				if(GUI.Button(new Rect((Screen.width/2) + 105,Screen.height/2 - 103,138,62),GUIAS_button1small,"")){
					if(money.money1 >= 150){
						car03.GetComponent<CarControllerV2>().FrontLeftWheelT = car03.GetComponent<CarControllerV2>().FLWheelTransform0;
						car03.GetComponent<CarControllerV2>().FrontRightWheelT = car03.GetComponent<CarControllerV2>().FRWheelTransform0;
						car03.GetComponent<CarControllerV2>().RearLeftWheelT = car03.GetComponent<CarControllerV2>().RLWheelTransform0;
						car03.GetComponent<CarControllerV2>().RearRightWheelT = car03.GetComponent<CarControllerV2>().RRWheelTransform0;
						
						car03wheel1.active = true;
						car03wheel2.active = false;
						car03wheel3.active = false;
						
						car03_wheelbool = 0f;
						PlayerPrefs.SetFloat("car03_WheelLVL", car03_wheelbool);
						money.money1 -= 150;
						rotator_reclam.reclam_on_easy = true;
					}else{shop.shop_active = true;}
				}	
				
				GUI.Label(new Rect((Screen.width/2) + 145,Screen.height/2 - 90,229,62),("150$"));
				
				if(GUI.Button(new Rect((Screen.width/2) + 250,Screen.height/2 - 103,98,62),GUIAS_button2,"")){
					if(money.crystal1 >= 1){
						car03.GetComponent<CarControllerV2>().FrontLeftWheelT = car03.GetComponent<CarControllerV2>().FLWheelTransform0;
						car03.GetComponent<CarControllerV2>().FrontRightWheelT = car03.GetComponent<CarControllerV2>().FRWheelTransform0;
						car03.GetComponent<CarControllerV2>().RearLeftWheelT = car03.GetComponent<CarControllerV2>().RLWheelTransform0;
						car03.GetComponent<CarControllerV2>().RearRightWheelT = car03.GetComponent<CarControllerV2>().RRWheelTransform0;
						
						car03wheel1.active = true;
						car03wheel2.active = false;
						car03wheel3.active = false;
						
						car03_wheelbool = 0f;
						PlayerPrefs.SetFloat("car03_WheelLVL", car03_wheelbool);
						money.crystal1 -= 1;
						rotator_reclam.reclam_on_easy = true;
					}else{shop.shop_active = true;}
				}
				
				GUI.Label(new Rect((Screen.width/2) + 275,Screen.height/2 - 90,229,62),("1"));						
				
				
			}
			
			// Wheel slot 1 for car03, costing 300 money or 2 crystals.
			if(car03_wheelbool == 1f){
				
				GUI.DrawTexture(new Rect((Screen.width/2) ,Screen.height/2 - 20,340,80),GUIAS_installed);}else{
				
				if(GUI.Button(new Rect((Screen.width/2) + 105,Screen.height/2 -5,138,62),GUIAS_button1small,"")){
					if(money.money1 >= 300){
						car03.GetComponent<CarControllerV2>().FrontLeftWheelT = car03.GetComponent<CarControllerV2>().FLWheelTransform1;
						car03.GetComponent<CarControllerV2>().FrontRightWheelT = car03.GetComponent<CarControllerV2>().FRWheelTransform1;
						car03.GetComponent<CarControllerV2>().RearLeftWheelT = car03.GetComponent<CarControllerV2>().RLWheelTransform1;
						car03.GetComponent<CarControllerV2>().RearRightWheelT = car03.GetComponent<CarControllerV2>().RRWheelTransform1;
						
						car03wheel1.active = false;
						car03wheel2.active = true;
						car03wheel3.active = false;
						
						car03_wheelbool = 1f;
						PlayerPrefs.SetFloat("car03_WheelLVL", car03_wheelbool);
						money.money1 -= 300;
						rotator_reclam.reclam_on_easy = true;
					}else{shop.shop_active = true;}
				}	
				
				GUI.Label(new Rect((Screen.width/2) + 145,Screen.height/2 + 8,229,62),("300$"));
				
				if(GUI.Button(new Rect((Screen.width/2) + 250,Screen.height/2 -5,98,62),GUIAS_button2,"")){
					if(money.crystal1 >= 2){
						car03.GetComponent<CarControllerV2>().FrontLeftWheelT = car03.GetComponent<CarControllerV2>().FLWheelTransform1;
						car03.GetComponent<CarControllerV2>().FrontRightWheelT = car03.GetComponent<CarControllerV2>().FRWheelTransform1;
						car03.GetComponent<CarControllerV2>().RearLeftWheelT = car03.GetComponent<CarControllerV2>().RLWheelTransform1;
						car03.GetComponent<CarControllerV2>().RearRightWheelT = car03.GetComponent<CarControllerV2>().RRWheelTransform1;
						
						car03wheel1.active = false;
						car03wheel2.active = true;
						car03wheel3.active = false;
						
						car03_wheelbool = 1f;
						PlayerPrefs.SetFloat("car03_WheelLVL", car03_wheelbool);
						money.crystal1 -= 2;
						rotator_reclam.reclam_on_easy = true;
					}else{shop.shop_active = true;}
				}
				
				GUI.Label(new Rect((Screen.width/2) + 275,Screen.height/2 + 8,229,62),("2"));						
				
				
			}
			
			// Wheel slot 2 for car03, costing 500 money or 3 crystals.
			if(car03_wheelbool == 2f){
				
				GUI.DrawTexture(new Rect((Screen.width/2) ,Screen.height/2 + 80,340,80),GUIAS_installed);}else{
				
				if(GUI.Button(new Rect((Screen.width/2) + 105,Screen.height/2 + 95,138,62),GUIAS_button1small,"")){
					if(money.money1 >= 500){
						car03.GetComponent<CarControllerV2>().FrontLeftWheelT = car03.GetComponent<CarControllerV2>().FLWheelTransform2;
						car03.GetComponent<CarControllerV2>().FrontRightWheelT = car03.GetComponent<CarControllerV2>().FRWheelTransform2;
						car03.GetComponent<CarControllerV2>().RearLeftWheelT = car03.GetComponent<CarControllerV2>().RLWheelTransform2;
						car03.GetComponent<CarControllerV2>().RearRightWheelT = car03.GetComponent<CarControllerV2>().RRWheelTransform2;
						
						car03wheel1.active = false;
						car03wheel2.active = false;
						car03wheel3.active = true;
						car03_wheelbool = 2f;
						PlayerPrefs.SetFloat("car03_WheelLVL", car03_wheelbool);	
						money.money1 -= 500;
						rotator_reclam.reclam_on_easy = true;
					}else{shop.shop_active = true;}		
				}	
				
				GUI.Label(new Rect((Screen.width/2) + 145,Screen.height/2 + 108,229,62),("500$"));
				
				if(GUI.Button(new Rect((Screen.width/2) + 250,Screen.height/2 + 95,98,62),GUIAS_button2,"")){
					if(money.crystal1 >= 3){
						
						car03.GetComponent<CarControllerV2>().FrontLeftWheelT = car03.GetComponent<CarControllerV2>().FLWheelTransform2;
						car03.GetComponent<CarControllerV2>().FrontRightWheelT = car03.GetComponent<CarControllerV2>().FRWheelTransform2;
						car03.GetComponent<CarControllerV2>().RearLeftWheelT = car03.GetComponent<CarControllerV2>().RLWheelTransform2;
						car03.GetComponent<CarControllerV2>().RearRightWheelT = car03.GetComponent<CarControllerV2>().RRWheelTransform2;
						
						car03wheel1.active = false;
						car03wheel2.active = false;
						car03wheel3.active = true;
						car03_wheelbool = 2f;
						PlayerPrefs.SetFloat("car03_WheelLVL", car03_wheelbool);	
						money.crystal1 -= 3;
						rotator_reclam.reclam_on_easy = true;
					}else{shop.shop_active = true;}	
				}
				
				GUI.Label(new Rect((Screen.width/2) + 275,Screen.height/2 + 108,229,62),("3"));						
				
				
			}
			
		}
				
				
				
				
				
				
		// The car04 panel has the same buttons and prices, but its suspension buttons write fixed
		// heights instead of the wheelcol fields.
		if(select_car04){
			
			GUI.DrawTexture(new Rect(Screen.width/2-360,Screen.height/2-200,720,400),GUIAS_main);
			
			GUI.Label(new Rect((Screen.width/2) - 80,Screen.height/2 - 190,200,50),("Шиномонтаж"));
			GUI.Label(new Rect((Screen.width/2) - 320,Screen.height/2 - 7,400,50),("Настройка подвески"));
			
			
			// уровни подвесок
			if(car04_transbool == 1f){
				
				// Suspension slot 1 for car04.
				GUI.DrawTexture(new Rect((Screen.width/2) - 350,Screen.height/2 + 25,340,80),GUIAS_installed);}else{
				
				if(GUI.Button(new Rect((Screen.width/2) - 350,Screen.height/2 + 35,229,62),GUIAS_button1,"")){
					if(money.money1 >= 150){
						// -0.625 matches Start's level-1 branch for car04; the two must stay
						// equal, or a restart moves the car.
						car04_wheelcol.transform.localPosition = new Vector3(0f,-0.625f,0f);
						car04_transbool = 1f;
						PlayerPrefs.SetFloat("car04_TransLVL", car04_transbool);
						money.money1 -= 150;
						rotator_reclam.reclam_on_easy = true;
					}else{shop.shop_active = true;}

				}	
				
				GUI.Label(new Rect((Screen.width/2) - 335,Screen.height/2 + 48,229,62),("Поднять"));
				GUI.Label(new Rect((Screen.width/2) - 205,Screen.height/2 + 48,229,62),("150$"));
				
				if(GUI.Button(new Rect((Screen.width/2) - 115,Screen.height/2 + 35,98,62),GUIAS_button2,"")){
					if(money.crystal1 >= 1){
						car04_wheelcol.transform.localPosition = new Vector3(0f,-0.625f,0f);
						car04_transbool = 1f;
						PlayerPrefs.SetFloat("car04_TransLVL", car04_transbool);		
						money.crystal1 -= 1;
						rotator_reclam.reclam_on_easy = true;
					}else{shop.shop_active = true;}
				}
				
				GUI.Label(new Rect((Screen.width/2) - 90,Screen.height/2 + 48,229,62),("1"));						
				
				
			}
			
			// Suspension slot 2 for car04.
			if(car04_transbool == 2f){
				
				GUI.DrawTexture(new Rect((Screen.width/2) - 350,Screen.height/2 + 110,340,80),GUIAS_installed);}else{
				
				if(GUI.Button(new Rect((Screen.width/2) - 350,Screen.height/2 + 105,229,62),GUIAS_button1,"")){
					if(money.money1 >= 150){
						// -0.693 matches Start's level-2 branch for car04.
						car04_wheelcol.transform.localPosition = new Vector3(0f,-0.693f,0f);
						car04_transbool = 2f;
						PlayerPrefs.SetFloat("car04_TransLVL", car04_transbool);
						money.money1 -= 150;
						rotator_reclam.reclam_on_easy = true;
					}else{shop.shop_active = true;}
				}
				
				GUI.Label(new Rect((Screen.width/2) - 335,Screen.height/2 + 118,229,62),("Опустить"));
				GUI.Label(new Rect((Screen.width/2) - 205,Screen.height/2 + 118,229,62),("150$"));
				
				if(GUI.Button(new Rect((Screen.width/2) - 115,Screen.height/2 + 105,98,62),GUIAS_button2,"")){
					if(money.crystal1 >= 1){
						car04_wheelcol.transform.localPosition = new Vector3(0f,-0.693f,0f);
						car04_transbool = 2f;
						PlayerPrefs.SetFloat("car04_TransLVL", car04_transbool);		
						money.crystal1 -= 1;
						rotator_reclam.reclam_on_easy = true;
					}else{shop.shop_active = true;}
				}
				
				GUI.Label(new Rect((Screen.width/2) - 90,Screen.height/2 + 118,229,62),("1"));						
				
				
			}


			// шины
			if(car04_wheelbool == 0f){
				
				// Wheel slot 0 for car04.
				GUI.DrawTexture(new Rect((Screen.width/2) ,Screen.height/2 - 120,340,80),GUIAS_installed);}else{
				
				if(GUI.Button(new Rect((Screen.width/2) + 105,Screen.height/2 - 103,138,62),GUIAS_button1small,"")){
					if(money.money1 >= 150){
						car04.GetComponent<CarControllerV2>().FrontLeftWheelT = car04.GetComponent<CarControllerV2>().FLWheelTransform0;
						car04.GetComponent<CarControllerV2>().FrontRightWheelT = car04.GetComponent<CarControllerV2>().FRWheelTransform0;
						car04.GetComponent<CarControllerV2>().RearLeftWheelT = car04.GetComponent<CarControllerV2>().RLWheelTransform0;
						car04.GetComponent<CarControllerV2>().RearRightWheelT = car04.GetComponent<CarControllerV2>().RRWheelTransform0;
						
						car04wheel1.active = true;
						car04wheel2.active = false;
						car04wheel3.active = false;
						
						car04_wheelbool = 0f;
						PlayerPrefs.SetFloat("car04_WheelLVL", car04_wheelbool);
						money.money1 -= 150;
						rotator_reclam.reclam_on_easy = true;
					}else{shop.shop_active = true;}
				}	
				
				GUI.Label(new Rect((Screen.width/2) + 145,Screen.height/2 - 90,229,62),("150$"));
				
				if(GUI.Button(new Rect((Screen.width/2) + 250,Screen.height/2 - 103,98,62),GUIAS_button2,"")){
					if(money.crystal1 >= 1){
						car04.GetComponent<CarControllerV2>().FrontLeftWheelT = car04.GetComponent<CarControllerV2>().FLWheelTransform0;
						car04.GetComponent<CarControllerV2>().FrontRightWheelT = car04.GetComponent<CarControllerV2>().FRWheelTransform0;
						car04.GetComponent<CarControllerV2>().RearLeftWheelT = car04.GetComponent<CarControllerV2>().RLWheelTransform0;
						car04.GetComponent<CarControllerV2>().RearRightWheelT = car04.GetComponent<CarControllerV2>().RRWheelTransform0;
						
						car04wheel1.active = true;
						car04wheel2.active = false;
						car04wheel3.active = false;
						
						car04_wheelbool = 0f;
						PlayerPrefs.SetFloat("car04_WheelLVL", car04_wheelbool);
						money.crystal1 -= 1;
						rotator_reclam.reclam_on_easy = true;
					}else{shop.shop_active = true;}
				}
				
				GUI.Label(new Rect((Screen.width/2) + 275,Screen.height/2 - 90,229,62),("1"));						
				
				
			}
			
			// Wheel slot 1 for car04, costing 300 money or 2 crystals.
			if(car04_wheelbool == 1f){
				
				GUI.DrawTexture(new Rect((Screen.width/2) ,Screen.height/2 - 20,340,80),GUIAS_installed);}else{
				
				if(GUI.Button(new Rect((Screen.width/2) + 105,Screen.height/2 -5,138,62),GUIAS_button1small,"")){
					if(money.money1 >= 300){
						car04.GetComponent<CarControllerV2>().FrontLeftWheelT = car04.GetComponent<CarControllerV2>().FLWheelTransform1;
						car04.GetComponent<CarControllerV2>().FrontRightWheelT = car04.GetComponent<CarControllerV2>().FRWheelTransform1;
						car04.GetComponent<CarControllerV2>().RearLeftWheelT = car04.GetComponent<CarControllerV2>().RLWheelTransform1;
						car04.GetComponent<CarControllerV2>().RearRightWheelT = car04.GetComponent<CarControllerV2>().RRWheelTransform1;
						
						car04wheel1.active = false;
						car04wheel2.active = true;
						car04wheel3.active = false;
						
						car04_wheelbool = 1f;
						PlayerPrefs.SetFloat("car04_WheelLVL", car04_wheelbool);
						money.money1 -= 300;
						rotator_reclam.reclam_on_easy = true;
					}else{shop.shop_active = true;}
				}	
				
				GUI.Label(new Rect((Screen.width/2) + 145,Screen.height/2 + 8,229,62),("300$"));
				
				if(GUI.Button(new Rect((Screen.width/2) + 250,Screen.height/2 -5,98,62),GUIAS_button2,"")){
					if(money.crystal1 >= 2){
						car04.GetComponent<CarControllerV2>().FrontLeftWheelT = car04.GetComponent<CarControllerV2>().FLWheelTransform1;
						car04.GetComponent<CarControllerV2>().FrontRightWheelT = car04.GetComponent<CarControllerV2>().FRWheelTransform1;
						car04.GetComponent<CarControllerV2>().RearLeftWheelT = car04.GetComponent<CarControllerV2>().RLWheelTransform1;
						car04.GetComponent<CarControllerV2>().RearRightWheelT = car04.GetComponent<CarControllerV2>().RRWheelTransform1;
						
						car04wheel1.active = false;
						car04wheel2.active = true;
						car04wheel3.active = false;
						
						car04_wheelbool = 1f;
						PlayerPrefs.SetFloat("car04_WheelLVL", car04_wheelbool);
						money.crystal1 -= 2;
						rotator_reclam.reclam_on_easy = true;
					}else{shop.shop_active = true;}
				}
				
				GUI.Label(new Rect((Screen.width/2) + 275,Screen.height/2 + 8,229,62),("2"));						
				
				
			}

			// Wheel slot 2 for car04, costing 500 money or 3 crystals.
			if(car04_wheelbool == 2f){
				
				GUI.DrawTexture(new Rect((Screen.width/2) ,Screen.height/2 + 80,340,80),GUIAS_installed);}else{
				
				if(GUI.Button(new Rect((Screen.width/2) + 105,Screen.height/2 + 95,138,62),GUIAS_button1small,"")){
					if(money.money1 >= 500){
						car04.GetComponent<CarControllerV2>().FrontLeftWheelT = car04.GetComponent<CarControllerV2>().FLWheelTransform2;
						car04.GetComponent<CarControllerV2>().FrontRightWheelT = car04.GetComponent<CarControllerV2>().FRWheelTransform2;
						car04.GetComponent<CarControllerV2>().RearLeftWheelT = car04.GetComponent<CarControllerV2>().RLWheelTransform2;
						car04.GetComponent<CarControllerV2>().RearRightWheelT = car04.GetComponent<CarControllerV2>().RRWheelTransform2;
						
						car04wheel1.active = false;
						car04wheel2.active = false;
						car04wheel3.active = true;
						car04_wheelbool = 2f;
						PlayerPrefs.SetFloat("car04_WheelLVL", car04_wheelbool);	
						money.money1 -= 500;
						rotator_reclam.reclam_on_easy = true;
					}else{shop.shop_active = true;}		
				}	
				
				GUI.Label(new Rect((Screen.width/2) + 145,Screen.height/2 + 108,229,62),("500$"));
				
				if(GUI.Button(new Rect((Screen.width/2) + 250,Screen.height/2 + 95,98,62),GUIAS_button2,"")){
					if(money.crystal1 >= 3){
						
						car04.GetComponent<CarControllerV2>().FrontLeftWheelT = car04.GetComponent<CarControllerV2>().FLWheelTransform2;
						car04.GetComponent<CarControllerV2>().FrontRightWheelT = car04.GetComponent<CarControllerV2>().FRWheelTransform2;
						car04.GetComponent<CarControllerV2>().RearLeftWheelT = car04.GetComponent<CarControllerV2>().RLWheelTransform2;
						car04.GetComponent<CarControllerV2>().RearRightWheelT = car04.GetComponent<CarControllerV2>().RRWheelTransform2;
						
						car04wheel1.active = false;
						car04wheel2.active = false;
						car04wheel3.active = true;
						car04_wheelbool = 2f;
						PlayerPrefs.SetFloat("car04_WheelLVL", car04_wheelbool);	
						money.crystal1 -= 3;
						rotator_reclam.reclam_on_easy = true;
					}else{shop.shop_active = true;}	
				}
				
				// The last label, the "3" crystal price of car04's slot-2 wheels. It is drawn only
				// while that level is not fitted.
				GUI.Label(new Rect((Screen.width/2) + 275,Screen.height/2 + 108,229,62),("3"));						
				
				
			}
			
			
		}



	}

}
