/*
 * Runs a four-car garage screen with Unity's immediate-mode GUI. A button in OnGUI saves every
 * car's pose, copies the selection from CarChange and sets garage. While garage is true, Update
 * freezes all four cars and places the selected one at a fixed showroom spot, which turns on that
 * car's panel flag. OnGUI then draws that panel: next and back move the selection, exit drives off
 * in an owned car, and a locked car offers a crystal unlock. Ownership of cars 2 to 4 is read from
 * PlayerPrefs in Start and written back on unlock.
 */
using UnityEngine;

/// <summary>
/// All state lives in fields shared by Update and OnGUI. garage says the screen is open, the
/// carNNselect flags say which car is shown, and the garagegui_NN flags say which panel is drawn.
/// Each of the four cars must carry CarControllerV2, evacuation and Rigidbody components and child
/// objects named EngineSound, SkidSound and CrashSound, because Update and the exit buttons use
/// these lookups without null checks.
/// </summary>
public class menugarage : MonoBehaviour {
		
	/// <summary>
	/// Assigned to the shared GUI.skin at the start of every garage pass, so it also applies to
	/// other IMGUI drawing that uses that skin afterwards.
	/// </summary>
	public Font GUIGarage_font;
	//объекты
	public GameObject car01;
	public GameObject car02;
	public GameObject car03;
	public GameObject car04;
	/// <summary>
	/// Deactivated by Update for every frame the garage is open, and reactivated by Update once
	/// garage is false again.
	/// </summary>
	public GameObject mobileGUI;
	public GameObject camera;
	public GameObject cargarage;
		
	/// <summary>
	/// Captured for all four cars when the garage button is pressed. Next, back and exit put a car
	/// back here after it has stood at the showroom spot, so a car parked at (100, 0, 50) returns
	/// to (100, 0, 50) rather than staying in the showroom.
	/// </summary>
	public Vector3 car01_lastposition;
	public Vector3 car02_lastposition;
	public Vector3 car03_lastposition;
	public Vector3 car04_lastposition;
	public Vector3 car01_lastrotation;
	public Vector3 car02_lastrotation;
	public Vector3 car03_lastrotation;
	public Vector3 car04_lastrotation;
	/// <summary>
	/// Per-frame copies of carNNselect made in Update. Each exit button also sets its own one to
	/// true.
	/// </summary>
	private bool garage_select1;
	private bool garage_select2;
	private bool garage_select3;
	private bool garage_select4;
	
	private bool car01controller;
	private bool car01rigidbody;
	private bool car01select;
	private bool car01evac;
		
	private bool car02controller;
	private bool car02rigidbody;
	private bool car02select;
	private bool car02evac;
		
	private bool car03controller;
	private bool car03rigidbody;
	private bool car03select;
	private bool car03evac;
		
	private bool car04controller;
	private bool car04rigidbody;
	private bool car04select;
	private bool car04evac;
		
	/// <summary>
	/// These hold only the latest lookup. Every toggle finds the sound children by name again
	/// before using them.
	/// </summary>
	private Transform EngineSound01;
	private Transform SkidSound01;
	private Transform CrashSound01;
		
	private Transform EngineSound02;
	private Transform SkidSound02;
	private Transform CrashSound02;
		
	private Transform EngineSound03;
	private Transform SkidSound03;
	private Transform CrashSound03;
		
	private Transform EngineSound04;
	private Transform SkidSound04;
	private Transform CrashSound04;
		
	/// <summary>
	/// garagegui gates all garage drawing and follows garage, which Update copies every frame.
	/// garagegui_01 to _04 pick the panel: Update and the next/back buttons set them, and next,
	/// back and exit clear them.
	/// </summary>
	private bool garagegui;
	private bool garagegui_01;
	private bool garagegui_02;
	private bool garagegui_03;
	private bool garagegui_04;
	//текстуры
	public Texture2D GUIGarage_line;
	public Texture2D GUIGarage_transparent;
	public Texture2D GUIGarage_zamok;
	public Texture2D GUIGarage_crystal;
	public Texture2D GUIGarage_next;
	public Texture2D GUIGarage_back;
	public Texture2D GUIGarage_exit;
	public Texture2D GUIShop_buycry;
	public Texture2D GUIShop_close;
	//остальные текстуры
	public Texture2D PanelTexture;
	public Texture2D garageclosetex;
	public Texture2D button_garage;
	//переменные
	public bool menugaragebutton = true;
	/// <summary>
	/// Set by the garage button and cleared by an exit button. Update reads it every frame, so the
	/// freeze and showroom placement are reapplied for as long as it stays true.
	/// </summary>
	public bool garage;	
	/// <summary>
	/// Ownership flags: an exit button appears only for a car whose flag is true. Cars 2 to 4
	/// without it get the lock overlay and unlock button, and car 1 without it shows only the next
	/// button.
	/// </summary>
	public bool car001 = true;
	public bool car002;
	public bool car003;
	public bool car004;
	private GUIStyle garageText = new GUIStyle();
   
    /// <summary>
    /// Runs once when the component starts. For cars 2 to 4 only the existence of each PlayerPrefs
    /// key matters, not its value, so the 1 written by an unlock counts the same as any other
    /// stored value.
    /// </summary>
    void Start () {
        if (PlayerPrefs.HasKey("car001")) {
            car001 = false;
        } else {
            car001 = true;
        }
        // Cars 2-4 count as owned only when their PlayerPrefs key exists; the buy zones and the
        // crystal unlocks below write those keys.
        if (PlayerPrefs.HasKey("car002")) {
            car002 = true;
        } else {
            car002 = false;
        }
        if (PlayerPrefs.HasKey("car003")) {
            car003 = true;
        } else {
            car003 = false;
        }
        if (PlayerPrefs.HasKey("car004")) {
            car004 = true;
        } else {
            car004 = false;
        }
    }

    /// <summary>
    /// While garage is true, this body repeats every frame. It disables driving, evacuation and
    /// physics on all four cars, deactivates their sound children, hides mobileGUI and places the
    /// selected car at the showroom spot. Repeating it is what makes next and back work: those
    /// buttons only change carNNselect, and the following Update moves the newly selected car in.
    /// </summary>
    void Update () {
        if (garage) {

            CarControllerV2 car01_controller = car01.GetComponent <CarControllerV2> ();
            evacuation car01_evac = car01.GetComponent <evacuation> ();
            Rigidbody car01_rigidbody = car01.GetComponent <Rigidbody> ();

            // A kinematic body with gravity off is not moved by forces or collisions, so the cars
            // stay where this code puts them while the garage is open.
            car01_controller.enabled = false;
            car01_rigidbody.useGravity = false;
            car01_evac.enabled = false;
            car01_rigidbody.isKinematic = true;

            CarControllerV2 car02_controller = car02.GetComponent <CarControllerV2> ();
            evacuation car02_evac = car02.GetComponent <evacuation> ();
            Rigidbody car02_rigidbody = car02.GetComponent <Rigidbody> ();

            car02_controller.enabled = false;
            car02_rigidbody.useGravity = false;
            car02_evac.enabled = false;
            car02_rigidbody.isKinematic = true;

            CarControllerV2 car03_controller = car03.GetComponent <CarControllerV2> ();
            evacuation car03_evac = car03.GetComponent <evacuation> ();
            Rigidbody car03_rigidbody = car03.GetComponent <Rigidbody> ();

            car03_controller.enabled = false;
            car03_rigidbody.useGravity = false;
            car03_evac.enabled = false;
            car03_rigidbody.isKinematic = true;

            CarControllerV2 car04_controller = car04.GetComponent <CarControllerV2> ();
            evacuation car04_evac = car04.GetComponent <evacuation> ();
            Rigidbody car04_rigidbody = car04.GetComponent <Rigidbody> ();

            car04_controller.enabled = false;
            car04_rigidbody.useGravity = false;
            car04_evac.enabled = false;
            car04_rigidbody.isKinematic = true;

            // Transform.Find returns null when no child has that name, and setting active on it
            // would then throw. This is why each car needs all three sound children.
            EngineSound01 = car01.transform.Find("EngineSound");
            SkidSound01 = car01.transform.Find("SkidSound");
            CrashSound01 = car01.transform.Find("CrashSound");
            EngineSound01.active = false;
            SkidSound01.active = false;
            CrashSound01.active = false;

            EngineSound02 = car02.transform.Find("EngineSound");
            SkidSound02 = car02.transform.Find("SkidSound");
            CrashSound02 = car02.transform.Find("CrashSound");
            EngineSound02.active = false;
            SkidSound02.active = false;
            CrashSound02.active = false;

            EngineSound03 = car03.transform.Find("EngineSound");
            SkidSound03 = car03.transform.Find("SkidSound");
            CrashSound03 = car03.transform.Find("CrashSound");
            EngineSound03.active = false;
            SkidSound03.active = false;
            CrashSound03.active = false;

            EngineSound04 = car04.transform.Find("EngineSound");
            SkidSound04 = car04.transform.Find("SkidSound");
            CrashSound04 = car04.transform.Find("CrashSound");
            EngineSound04.active = false;
            SkidSound04.active = false;
            CrashSound04.active = false;

            // Setting garagegui here rather than in the button handler means garage panels first
            // draw on the OnGUI pass after this Update.
            garagegui = true;
            mobileGUI.active = false;

            // The garage_select flags mirror carNNselect every frame. The select flags themselves
            // change only in OnGUI, on entry and through next or back.
            if (car01select) {
                garage_select1 = true;
            } else {
                garage_select1 = false;
            }
            if (car02select) {
                garage_select2 = true;
            } else {
                garage_select2 = false;
            }
            if (car03select) {
                garage_select3 = true;
            } else {
                garage_select3 = false;
            }
            if (car04select) {
                garage_select4 = true;
            } else {
                garage_select4 = false;
            }

            // Each selected car goes to the same local point with a yaw of 310 degrees, and only
            // the height differs per car (-16.10, -16.13, -16.10, -16.00). Because this runs every
            // frame, the shown car cannot move away while the garage is open.
            if (garage_select1) {
                car01.transform.localPosition = new Vector3(989.29f, -16.10f, 697.23f);
                car01.transform.localEulerAngles = new Vector3(0f, 310f, 0f);
                // Entering the garage opens the panel of whichever car CarChange had selected.
                // With exactly one select flag true, exactly one panel flag is turned on here.
                garagegui_01 = true;
            }
            if (garage_select2) {
                car02.transform.localPosition = new Vector3(989.29f, -16.13f, 697.23f);
                car02.transform.localEulerAngles = new Vector3(0f, 310f, 0f);
                garagegui_02 = true;
            }
            if (garage_select3) {
                car03.transform.localPosition = new Vector3(989.29f, -16.10f, 697.23f);
                car03.transform.localEulerAngles = new Vector3(0f, 310f, 0f);
                garagegui_03 = true;
            }
            if (garage_select4) {
                car04.transform.localPosition = new Vector3(989.29f, -16.00f, 697.23f);
                car04.transform.localEulerAngles = new Vector3(0f, 310f, 0f);
                garagegui_04 = true;
            }
        } else {
            // After an exit, garage is false, so this clears garagegui and stops all garage
            // drawing from the next OnGUI pass, and it brings mobileGUI back.
            garagegui = false;
            mobileGUI.active = true;
        }
    }

    /// <summary>
    /// OnGUI can run several times per frame, once per GUI event. Drawing repeats on each run,
    /// while the state changes below happen only when a button reports a click.
    /// </summary>
    void OnGUI () {
        // Sets the draw order of this script's GUI against other OnGUI scripts; lower depth values
        // draw on top.
        GUI.depth = 1;
        if (menugaragebutton) {
            // Top-right 80x80 button, 10 px from the edges. At a width of 1280 it spans x 1190 to
            // 1270.
            if (GUI.Button (new Rect (Screen.width - 90, 10, 80, 80), button_garage, string.Empty)) {
                // Poses must be saved before garage is set, because the next Update starts moving
                // the selected car to the showroom spot. Next, back and exit all rely on these
                // values to put cars back.
                car01_lastposition = car01.transform.localPosition;
                car02_lastposition = car02.transform.localPosition;
                car03_lastposition = car03.transform.localPosition;
                car04_lastposition = car04.transform.localPosition;
                car01_lastrotation = car01.transform.localEulerAngles;
                car02_lastrotation = car02.transform.localEulerAngles;
                car03_lastrotation = car03.transform.localEulerAngles;
                car04_lastrotation = car04.transform.localEulerAngles;
                // The selection is copied from CarChange's static flags, so the garage opens on
                // the car currently in use.
                car01select = CarChange.select_car01;
                car02select = CarChange.select_car02;
                car03select = CarChange.select_car03;
                car04select = CarChange.select_car04;
                garage = true;
                // Hiding the button prevents a second press while the garage is open, which would
                // overwrite the saved poses with the showroom spot.
                menugaragebutton = false;
            }
        }
        if (garagegui) {
            // These changes go to the shared GUI.skin and stay there after this pass. Resetting
            // them here at the start of every garage pass keeps each panel starting at 22 px
            // black.
            GUI.skin.label.fontSize = 22;
            GUI.skin.label.normal.textColor = Color.black;
            GUI.skin.font = GUIGarage_font;
            // The top bar is 50 px and the bottom bar 100 px; the bottom bar holds next, back and
            // exit. At a height of 720 the bottom bar spans y 620 to 720.
            GUI.DrawTexture (new Rect (0, 0, Screen.width, 50), GUIGarage_line);
            GUI.DrawTexture (new Rect (0, Screen.height - 100, Screen.width, 100), GUIGarage_line);
            if (garagegui_01) {
                // Next puts car 1 back at its saved pose and hands the selection to car 2.
                // garagegui_02 is set at once, so the car 2 block further down draws in this same
                // pass, while the car itself moves in on the next Update.
                if (GUI.Button (new Rect (Screen.width - 90, Screen.height - 90, 80, 80), GUIGarage_next, string.Empty)) {
                    car01.transform.localPosition = car01_lastposition;
                    car01.transform.localEulerAngles = car01_lastrotation;
                    car01select = false;
                    car02select = true;
                    garagegui_01 = false; garagegui_02 = true;
                }
                if (car001) {
                    // Exit button, 388 px wide and centred at x = width/2 - 194. At a width of
                    // 1280 it spans 446 to 834.
                    if (GUI.Button (new Rect (Screen.width / 2 - 194, Screen.height - 75, 388, 66), GUIGarage_exit, string.Empty)) {
                        garage_select1 = true;
                        car01.transform.localPosition = car01_lastposition;
                        car01.transform.localEulerAngles = car01_lastrotation;

                        // Only the chosen car gets its controller and evacuation back; the other
                        // three keep them disabled from Update. All four cars regain gravity and
                        // non-kinematic physics just below.
                        CarControllerV2 car01_controller = car01.GetComponent <CarControllerV2> ();
                        evacuation car01_evac = car01.GetComponent <evacuation> ();
                        car01_evac.enabled = true;
                        Rigidbody car01_rigidbody = car01.GetComponent <Rigidbody> ();
                        car01_controller.enabled = true;
                        car01_rigidbody.useGravity = true;
                        car01_rigidbody.isKinematic = false;
                        Rigidbody car02_rigidbody = car02.GetComponent <Rigidbody> ();
                        car02_rigidbody.useGravity = true;
                        car02_rigidbody.isKinematic = false;
                        Rigidbody car03_rigidbody = car03.GetComponent <Rigidbody> ();
                        car03_rigidbody.useGravity = true;
                        car03_rigidbody.isKinematic = false;
                        Rigidbody car04_rigidbody = car04.GetComponent <Rigidbody> ();
                        car04_rigidbody.useGravity = true;
                        car04_rigidbody.isKinematic = false;

                        // Sound children are reactivated on all four cars, not only the chosen
                        // one.
                        EngineSound01 = car01.transform.Find("EngineSound");
                        SkidSound01 = car01.transform.Find("SkidSound");
                        CrashSound01 = car01.transform.Find("CrashSound");
                        EngineSound01.active = true;
                        SkidSound01.active = true;
                        CrashSound01.active = true;

                        EngineSound02 = car02.transform.Find("EngineSound");
                        SkidSound02 = car02.transform.Find("SkidSound");
                        CrashSound02 = car02.transform.Find("CrashSound");
                        EngineSound02.active = true;
                        SkidSound02.active = true;
                        CrashSound02.active = true;

                        EngineSound03 = car03.transform.Find("EngineSound");
                        SkidSound03 = car03.transform.Find("SkidSound");
                        CrashSound03 = car03.transform.Find("CrashSound");
                        EngineSound03.active = true;
                        SkidSound03.active = true;
                        CrashSound03.active = true;

                        EngineSound04 = car04.transform.Find("EngineSound");
                        SkidSound04 = car04.transform.Find("SkidSound");
                        CrashSound04 = car04.transform.Find("CrashSound");
                        EngineSound04.active = true;
                        SkidSound04.active = true;
                        CrashSound04.active = true;

                        // Clearing garage ends the per-frame freeze in Update, and
                        // menugaragebutton brings the garage button back. CarChange.select_car01
                        // reports the choice to the shared selection.
                        garage = false;
                        garagegui_01 = false;
                        menugaragebutton = true;
                        CarChange.select_car01 = true;
                        // Every exit button sets this static flag on rotator_reclam, whichever car
                        // is chosen.
                        rotator_reclam.reclam_on_easy = true;
                    }
                    // The label starts at width/2 - 40, inside the exit button's span, so the text
                    // sits on the button.
                    GUI.Label (new Rect (Screen.width / 2 - 40, Screen.height - 65, 300, 50), "В город!");
                }
            }
            if (garagegui_02) {
                // Back returns car 2 to its saved pose and selects car 1. The car 1 block has
                // already run in this pass, so its panel first draws on the next OnGUI pass.
                if (GUI.Button (new Rect (10, Screen.height - 90, 80, 80), GUIGarage_back, string.Empty)) {
                    car02.transform.localPosition = car02_lastposition;
                    car02.transform.localEulerAngles = car02_lastrotation;
                    car02select = false;
                    car01select = true;
                    garagegui_02 = false;garagegui_01 = true;
                }
                if (GUI.Button (new Rect (Screen.width - 90, Screen.height - 90, 80, 80), GUIGarage_next, string.Empty)) {
                    car02.transform.localPosition = car02_lastposition;
                    car02.transform.localEulerAngles = car02_lastrotation;
                    car02select = false;
                    car03select = true;
                    garagegui_02 = false;garagegui_03 = true;
                }
                if (car002) {
                    // This follows the same steps as car 1's exit: restore the pose, re-enable
                    // only this car's controller and evacuation, turn physics on for all four cars
                    // and reactivate every sound child.
                    if (GUI.Button (new Rect (Screen.width / 2 - 194, Screen.height - 75, 388, 66), GUIGarage_exit, string.Empty)) {
                        garage_select2 = true;
                        car02.transform.localPosition = car02_lastposition;
                        car02.transform.localEulerAngles = car02_lastrotation;
                        Rigidbody car01_rigidbody = car01.GetComponent <Rigidbody> ();
                        car01_rigidbody.useGravity = true;
                        car01_rigidbody.isKinematic = false;
                        CarControllerV2 car02_controller = car02.GetComponent <CarControllerV2> ();
                        evacuation car02_evac = car02.GetComponent <evacuation> ();
                        car02_evac.enabled = true;
                        Rigidbody car02_rigidbody = car02.GetComponent <Rigidbody> ();
                        car02_controller.enabled = true;
                        car02_rigidbody.useGravity = true;
                        car02_rigidbody.isKinematic = false;
                        Rigidbody car03_rigidbody = car03.GetComponent <Rigidbody> ();
                        car03_rigidbody.useGravity = true;
                        car03_rigidbody.isKinematic = false;
                        Rigidbody car04_rigidbody = car04.GetComponent <Rigidbody> ();
                        car04_rigidbody.useGravity = true;
                        car04_rigidbody.isKinematic = false;

                        EngineSound01 = car01.transform.Find("EngineSound");
                        SkidSound01 = car01.transform.Find("SkidSound");
                        CrashSound01 = car01.transform.Find("CrashSound");
                        EngineSound01.active = true;
                        SkidSound01.active = true;
                        CrashSound01.active = true;

                        EngineSound02 = car02.transform.Find("EngineSound");
                        SkidSound02 = car02.transform.Find("SkidSound");
                        CrashSound02 = car02.transform.Find("CrashSound");
                        EngineSound02.active = true;
                        SkidSound02.active = true;
                        CrashSound02.active = true;

                        EngineSound03 = car03.transform.Find("EngineSound");
                        SkidSound03 = car03.transform.Find("SkidSound");
                        CrashSound03 = car03.transform.Find("CrashSound");
                        EngineSound03.active = true;
                        SkidSound03.active = true;
                        CrashSound03.active = true;

                        EngineSound04 = car04.transform.Find("EngineSound");
                        SkidSound04 = car04.transform.Find("SkidSound");
                        CrashSound04 = car04.transform.Find("CrashSound");
                        EngineSound04.active = true;
                        SkidSound04.active = true;
                        CrashSound04.active = true;

                        garage = false;
                        garagegui_02 = false;
                        menugaragebutton = true;
                        CarChange.select_car02 = true;
                        rotator_reclam.reclam_on_easy = true;
                    }
                    GUI.Label (new Rect (Screen.width / 2 - 40, Screen.height - 65, 300, 50), "В город!");
                } else {
                    // For a locked car, a translucent layer fills the area between the bars: it
                    // starts at y 50 with height Screen.height - 150. At a height of 720 it covers
                    // 50 to 620 and meets the bottom bar exactly. The lock icon is a 200x200
                    // square centred on screen.
                    GUI.skin.label.fontSize = 32;
                    GUI.skin.label.normal.textColor = Color.white;
                    GUI.DrawTexture (new Rect (0, 50, Screen.width, Screen.height - 150), GUIGarage_transparent);
                    GUI.DrawTexture (new Rect (Screen.width / 2 - 100, Screen.height / 2 - 100, 200, 200), GUIGarage_zamok);
                    GUI.Label (new Rect (Screen.width / 2 - 200, Screen.height / 2 - 170, 500, 50), "Найди ее в городе и купи");
                    // Size and colour are switched back before the unlock button and price label,
                    // so those draw at 26 px in black.
                    GUI.skin.label.fontSize = 26;
                    GUI.skin.label.normal.textColor = Color.black;
                    // The unlock button uses the same rect as the exit button of an owned car.
                    if (GUI.Button (new Rect (Screen.width / 2 - 194, Screen.height - 75, 388, 66), GUIGarage_exit, string.Empty)) {
                        // The check uses >=, so a balance of exactly 30 unlocks the car and leaves
                        // 0. Anything less opens the shop instead and spends nothing.
                        if (money.crystal1 >= 30) {
                            // The unlock is saved like a purchase in the city; the exit button
                            // appears on the next GUI pass, so leaving takes a second click.
                            car002 = true;
                            PlayerPrefs.SetFloat("car002", 1);
                            money.crystal1 -= 30;
                        } else {
                            shop.shop_active = true;
                        }
                    }
                    // The crystal icon below is drawn at width/2 + 120, inside this label's span
                    // and beside the price.
                    GUI.Label (new Rect (Screen.width / 2 - 150, Screen.height - 67, 500, 50), "Разблокировать за 30       ?");
                    GUI.DrawTexture (new Rect (Screen.width / 2 + 120, Screen.height - 65, 35, 30), GUIGarage_crystal);
                }
            }
            if (garagegui_03) {
                // Car 3 is the middle of the chain, so it offers both back (to car 2) and next (to
                // car 4), each restoring car 3's saved pose first.
                if (GUI.Button (new Rect (10, Screen.height - 90, 80, 80), GUIGarage_back, string.Empty)) {
                    car03.transform.localPosition = car03_lastposition;
                    car03.transform.localEulerAngles = car03_lastrotation;
                    car03select = false;
                    car02select = true;
                    garagegui_03 = false;garagegui_02 = true;
                }
                if (GUI.Button (new Rect (Screen.width - 90, Screen.height - 90, 80, 80), GUIGarage_next, string.Empty)) {
                    car03.transform.localPosition = car03_lastposition;
                    car03.transform.localEulerAngles = car03_lastrotation;
                    car03select = false;
                    car04select = true;
                    garagegui_03 = false;garagegui_04 = true;
                }
                if (car003) {
                    // Same exit sequence as the other cars, with only car 3's controller and
                    // evacuation re-enabled.
                    if (GUI.Button (new Rect (Screen.width / 2 - 194, Screen.height - 75, 388, 66), GUIGarage_exit, string.Empty)) {
                        garage_select3 = true;
                        car03.transform.localPosition = car03_lastposition;
                        car03.transform.localEulerAngles = car03_lastrotation;
                        Rigidbody car01_rigidbody = car01.GetComponent <Rigidbody> ();
                        car01_rigidbody.useGravity = true;
                        car01_rigidbody.isKinematic = false;
                        Rigidbody car02_rigidbody = car02.GetComponent <Rigidbody> ();
                        car02_rigidbody.useGravity = true;
                        car02_rigidbody.isKinematic = false;
                        CarControllerV2 car03_controller = car03.GetComponent <CarControllerV2> ();
                        evacuation car03_evac = car03.GetComponent <evacuation> ();
                        car03_evac.enabled = true;
                        Rigidbody car03_rigidbody = car03.GetComponent <Rigidbody> ();
                        car03_controller.enabled = true;
                        car03_rigidbody.useGravity = true;
                        car03_rigidbody.isKinematic = false;
                        Rigidbody car04_rigidbody = car04.GetComponent <Rigidbody> ();
                        car04_rigidbody.useGravity = true;
                        car04_rigidbody.isKinematic = false;

                        EngineSound01 = car01.transform.Find("EngineSound");
                        SkidSound01 = car01.transform.Find("SkidSound");
                        CrashSound01 = car01.transform.Find("CrashSound");
                        EngineSound01.active = true;
                        SkidSound01.active = true;
                        CrashSound01.active = true;

                        EngineSound02 = car02.transform.Find("EngineSound");
                        SkidSound02 = car02.transform.Find("SkidSound");
                        CrashSound02 = car02.transform.Find("CrashSound");
                        EngineSound02.active = true;
                        SkidSound02.active = true;
                        CrashSound02.active = true;

                        EngineSound03 = car03.transform.Find("EngineSound");
                        SkidSound03 = car03.transform.Find("SkidSound");
                        CrashSound03 = car03.transform.Find("CrashSound");
                        EngineSound03.active = true;
                        SkidSound03.active = true;
                        CrashSound03.active = true;

                        EngineSound04 = car04.transform.Find("EngineSound");
                        SkidSound04 = car04.transform.Find("SkidSound");
                        CrashSound04 = car04.transform.Find("CrashSound");
                        EngineSound04.active = true;
                        SkidSound04.active = true;
                        CrashSound04.active = true;

                        garage = false;
                        garagegui_03 = false;
                        menugaragebutton = true;
                        CarChange.select_car03 = true;
                        rotator_reclam.reclam_on_easy = true;
                    }
                    GUI.Label (new Rect (Screen.width / 2 - 40, Screen.height - 65, 300, 50), "В город!");
                } else {
                    // Same lock layout as car 2, with a price of 45 crystals.
                    GUI.skin.label.fontSize = 32;
                    GUI.skin.label.normal.textColor = Color.white;
                    GUI.DrawTexture (new Rect (0, 50, Screen.width, Screen.height - 150), GUIGarage_transparent);
                    GUI.DrawTexture (new Rect (Screen.width / 2 - 100, Screen.height / 2 - 100, 200, 200), GUIGarage_zamok);
                    GUI.Label (new Rect (Screen.width / 2 - 200, Screen.height / 2 - 170, 500, 50), "Найди ее в городе и купи");
                    GUI.skin.label.fontSize = 26;
                    GUI.skin.label.normal.textColor = Color.black;
                    if (GUI.Button (new Rect (Screen.width / 2 - 194, Screen.height - 75, 388, 66), GUIGarage_exit, string.Empty)) {
                        // With 50 crystals the unlock leaves 5; with 44 it opens the shop and
                        // leaves the balance unchanged.
                        if (money.crystal1 >= 45) {
                            car003 = true;
                            PlayerPrefs.SetFloat("car003", 1);
                            money.crystal1 -= 45;
                        } else {
                            shop.shop_active = true;
                        }
                    }
                    GUI.Label (new Rect (Screen.width / 2 - 150, Screen.height - 67, 500, 50), "Разблокировать за 45       ?");
                    GUI.DrawTexture (new Rect (Screen.width / 2 + 120, Screen.height - 65, 35, 30), GUIGarage_crystal);
                }
            }
            if (garagegui_04) {
                // Car 4 is the last panel, so only back is offered and there is no next button.
                if (GUI.Button (new Rect (10, Screen.height - 90, 80, 80), GUIGarage_back, string.Empty)) {
                    car04.transform.localPosition = car04_lastposition;
                    car04.transform.localEulerAngles = car04_lastrotation;
                    car04select = false;
                    car03select = true;
                    garagegui_04 = false; garagegui_03 = true;
                }
                if (car004) {
                    // Same exit sequence, with only car 4's controller and evacuation re-enabled
                    // and CarChange.select_car04 set.
                    if (GUI.Button (new Rect (Screen.width / 2 - 194, Screen.height - 75, 388, 66), GUIGarage_exit, string.Empty)) {
                        garage_select4 = true;
                        car04.transform.localPosition = car04_lastposition;
                        car04.transform.localEulerAngles = car04_lastrotation;
                        Rigidbody car01_rigidbody = car01.GetComponent <Rigidbody> ();
                        car01_rigidbody.useGravity = true;
                        car01_rigidbody.isKinematic = false;
                        Rigidbody car02_rigidbody = car02.GetComponent <Rigidbody> ();
                        car02_rigidbody.useGravity = true;
                        car02_rigidbody.isKinematic = false;
                        Rigidbody car03_rigidbody = car03.GetComponent <Rigidbody> ();
                        car03_rigidbody.useGravity = true;
                        car03_rigidbody.isKinematic = false;
                        CarControllerV2 car04_controller = car04.GetComponent <CarControllerV2> ();
                        evacuation car04_evac = car04.GetComponent <evacuation> ();
                        car04_evac.enabled = true;
                        Rigidbody car04_rigidbody = car04.GetComponent <Rigidbody> ();
                        car04_controller.enabled = true;
                        car04_rigidbody.useGravity = true;
                        car04_rigidbody.isKinematic = false;

                        EngineSound01 = car01.transform.Find("EngineSound");
                        SkidSound01 = car01.transform.Find("SkidSound");
                        CrashSound01 = car01.transform.Find("CrashSound");
                        EngineSound01.active = true;
                        SkidSound01.active = true;
                        CrashSound01.active = true;

                        EngineSound02 = car02.transform.Find("EngineSound");
                        SkidSound02 = car02.transform.Find("SkidSound");
                        CrashSound02 = car02.transform.Find("CrashSound");
                        EngineSound02.active = true;
                        SkidSound02.active = true;
                        CrashSound02.active = true;

                        EngineSound03 = car03.transform.Find("EngineSound");
                        SkidSound03 = car03.transform.Find("SkidSound");
                        CrashSound03 = car03.transform.Find("CrashSound");
                        EngineSound03.active = true;
                        SkidSound03.active = true;
                        CrashSound03.active = true;

                        EngineSound04 = car04.transform.Find("EngineSound");
                        SkidSound04 = car04.transform.Find("SkidSound");
                        CrashSound04 = car04.transform.Find("CrashSound");
                        EngineSound04.active = true;
                        SkidSound04.active = true;
                        CrashSound04.active = true;

                        garage = false;
                        garagegui_04 = false;
                        menugaragebutton = true;
                        CarChange.select_car04 = true;
                        rotator_reclam.reclam_on_easy = true;
                    }
                    GUI.Label (new Rect (Screen.width / 2 - 40, Screen.height - 65, 300, 50), "В город!");
                } else {
                    GUI.skin.label.fontSize = 32;
                    GUI.skin.label.normal.textColor = Color.white;
                    GUI.DrawTexture (new Rect (0, 50, Screen.width, Screen.height - 150), GUIGarage_transparent);
                    GUI.DrawTexture (new Rect (Screen.width / 2 - 100, Screen.height / 2 - 100, 200, 200), GUIGarage_zamok);
                    GUI.Label (new Rect (Screen.width / 2 - 200, Screen.height / 2 - 170, 500, 50), "Найди ее в городе и купи");
                    GUI.skin.label.fontSize = 26;
                    GUI.skin.label.normal.textColor = Color.black;
                    if (GUI.Button (new Rect (Screen.width / 2 - 194, Screen.height - 75, 388, 66), GUIGarage_exit, string.Empty)) {
                        // The price here is 60 crystals; a balance of exactly 60 unlocks the car
                        // and leaves 0.
                        if (money.crystal1 >= 60) {
                            car004 = true;
                            PlayerPrefs.SetFloat("car004", 1);
                            money.crystal1 -= 60;
                        } else {
                            shop.shop_active = true;
                        }
                    }
                    GUI.Label (new Rect (Screen.width / 2 - 150, Screen.height - 67, 500, 50), "Разблокировать за 60       ?");
                    GUI.DrawTexture (new Rect (Screen.width / 2 + 120, Screen.height - 65, 35, 30), GUIGarage_crystal);
                }
            }
        }
    }
}
