/*
 * Runs a paint shop for four cars. On start it reads each car's saved color code from PlayerPrefs
 * and applies the matching inspector color to that car's material. While a tagged car is inside
 * this object's trigger, it draws an IMGUI panel with six color choices. Trigger enter and exit
 * set per-car select flags, and OnGUI reads those flags on every GUI event to decide which panels
 * to draw. A purchase costs 150 of money.money1 or 1 of money.crystal1: it recolors the material,
 * stores the new code in the car's field and PlayerPrefs key, takes the payment and sets
 * rotator_reclam.reclam_on_easy, while too little currency sets shop.shop_active instead.
 */
using UnityEngine;

/// <summary>
/// The component must sit on an object whose collider raises trigger messages, because car
/// selection comes only from OnTriggerEnter and OnTriggerExit below.
/// </summary>
public class color_change : MonoBehaviour {

public GameObject car01;
public GameObject car02;
public GameObject car03;
public GameObject car04;
/// <summary>
/// Each purchase recolors these materials directly, and Start restores the saved color onto them.
/// Every renderer that uses one of these material objects shows the change, not just a single car
/// instance.
/// </summary>
public Material car01mat;
public Material car02mat;
public Material car03mat;
public Material car04mat;
/// <summary>
/// Colors for codes 1 to 6, in the order red, blue, green, white, gray, black. Start, the purchase
/// buttons and the installed markers all use that order. All six start as the same dark gray (0.2,
/// 0.2, 0.2), so the paints look different only once values are set in the inspector.
/// </summary>
public Color redcolor = new Color (0.2f,0.2f,0.2f);
public Color bluecolor = new Color (0.2f,0.2f,0.2f);
public Color greencolor = new Color (0.2f,0.2f,0.2f);
public Color whitecolor = new Color (0.2f,0.2f,0.2f);
public Color graycolor = new Color (0.2f,0.2f,0.2f);
public Color blackcolor = new Color (0.2f,0.2f,0.2f);
/// <summary>
/// GUIAS_main is the 720x400 panel backdrop. GUIAS_button1small is the money button and
/// GUIAS_button2 the crystal button. GUIAS_installed marks the row of the color a car already has.
/// </summary>
public Texture2D GUIAS_main;
public Texture2D GUIAS_button1small;
public Texture2D GUIAS_button2;
public Texture2D GUIAS_installed;
public Font GUIAS_font;
/// <summary>
/// Current color code per car: 0 when nothing is saved, 1 to 6 after a purchase. It is a float
/// because it is read and written through PlayerPrefs.GetFloat/SetFloat. The == tests against whole
/// numbers match because only the whole values 1 to 6 are ever written.
/// </summary>
private float car01_colorbool;
private float car02_colorbool;
private float car03_colorbool;
private float car04_colorbool;
/// <summary>
/// True while a collider with the matching tag is inside this trigger, and OnGUI draws that car's
/// panel only while it is true. Nothing stops several flags from being true at once.
/// </summary>
public bool select_car01;
public bool select_car02;
public bool select_car03;
public bool select_car04;

/// <summary>
/// Restores the saved paint before any panel is shown. It runs once per component start, so a value
/// changed in PlayerPrefs elsewhere later is not picked up here.
/// </summary>
void Start () {
	// With no saved key the code stays 0, which matches none of the six tests below. The material
	// then keeps whatever color it already had.
	if (PlayerPrefs.HasKey ("car01_colorLVL")) 
	{car01_colorbool = PlayerPrefs.GetFloat ("car01_colorLVL");}  else 
	{car01_colorbool = 0;}

	// At most one of these six tests matches. For example, a saved value of 3 sets greencolor. A
	// saved value outside 1 to 6, or a non-whole float, leaves the material unchanged.
	if (car01_colorbool == 1 ) car01mat.color = redcolor;
	if (car01_colorbool == 2 ) car01mat.color = bluecolor;
	if (car01_colorbool == 3 ) car01mat.color = greencolor;
	if (car01_colorbool == 4 ) car01mat.color = whitecolor;
	if (car01_colorbool == 5 ) car01mat.color = graycolor;
	if (car01_colorbool == 6 ) car01mat.color = blackcolor;

	// Same restore for car02 with its own key, so each car's paint is saved and loaded separately.
	if (PlayerPrefs.HasKey ("car02_colorLVL")) 
	{car02_colorbool = PlayerPrefs.GetFloat ("car02_colorLVL");} else 
	{car02_colorbool = 0;}

	if (car02_colorbool == 1 ) car02mat.color = redcolor;
	if (car02_colorbool == 2 ) car02mat.color = bluecolor;
	if (car02_colorbool == 3 ) car02mat.color = greencolor;
	if (car02_colorbool == 4 ) car02mat.color = whitecolor;
	if (car02_colorbool == 5 ) car02mat.color = graycolor;
	if (car02_colorbool == 6 ) car02mat.color = blackcolor;

	// Restore for car03. The key name must match the one written by car03's purchase buttons in
	// OnGUI, or the choice is lost on restart.
	if (PlayerPrefs.HasKey ("car03_colorLVL")) 
	{car03_colorbool = PlayerPrefs.GetFloat ("car03_colorLVL");} else 
	{car03_colorbool = 0;}

	if (car03_colorbool == 1 ) car03mat.color = redcolor;
	if (car03_colorbool == 2 ) car03mat.color = bluecolor;
	if (car03_colorbool == 3 ) car03mat.color = greencolor;
	if (car03_colorbool == 4 ) car03mat.color = whitecolor;
	if (car03_colorbool == 5 ) car03mat.color = graycolor;
	if (car03_colorbool == 6 ) car03mat.color = blackcolor;

	// Restore for car04, the last of the four independent key/field/material sets.
	if (PlayerPrefs.HasKey ("car04_colorLVL")) 
	{car04_colorbool = PlayerPrefs.GetFloat ("car04_colorLVL");} else 
	{car04_colorbool = 0;}

	if (car04_colorbool == 1 ) car04mat.color = redcolor;
	if (car04_colorbool == 2 ) car04mat.color = bluecolor;
	if (car04_colorbool == 3 ) car04mat.color = greencolor;
	if (car04_colorbool == 4 ) car04mat.color = whitecolor;
	if (car04_colorbool == 5 ) car04mat.color = graycolor;
	if (car04_colorbool == 6 ) car04mat.color = blackcolor;

}

void Update () {

}


/// <summary>
/// Unity sends this when another collider enters the trigger, and the tag decides which flag to
/// raise. A collider with any other tag changes nothing. One collider can carry only one tag, so
/// each enter raises at most one flag.
/// </summary>
void OnTriggerEnter(Collider other) {
	if (other.CompareTag ("car01")) select_car01 = true;
	if (other.CompareTag ("car02")) select_car02 = true;
	if (other.CompareTag ("car03")) select_car03 = true;
	if (other.CompareTag ("car04")) select_car04 = true;
}
/// <summary>
/// Mirrors OnTriggerEnter: the flag drops when the tagged collider leaves, which hides that car's
/// panel on the next GUI event.
/// </summary>
void OnTriggerExit(Collider other) {
	if (other.CompareTag ("car01")) select_car01 = false;
	if (other.CompareTag ("car02")) select_car02 = false;
	if (other.CompareTag ("car03")) select_car03 = false;
	if (other.CompareTag ("car04")) select_car04 = false;
}

/// <summary>
/// Unity can call this several times per frame, once per GUI event (layout, repaint, input).
/// Drawing calls run on every pass, but GUI.Button returns true only on the event that completes a
/// click. So each click runs at most one purchase branch.
/// </summary>
void OnGUI (){

	// These lines change the shared GUI.skin, not a private copy. Labels drawn later by any other
	// OnGUI code in the scene also get size 28, black text and this font.
	GUI.skin.label.fontSize = 28;
	GUI.skin.label.normal.textColor = Color.black;
	GUI.skin.font = GUIAS_font;

	// Each car has its own block, and all four draw into the same screen rectangles. If several
	// flags are true, the panels are drawn in order car01 to car04, and each later panel is drawn
	// over the earlier ones.
	if (select_car01 == true) {
		// The backdrop is centered on screen. At 1920x1080 it starts at (960-360, 540-200) = (600,
		// 340) and covers 720x400, so it ends at (1320, 740).
		GUI.DrawTexture(new Rect (Screen.width / 2 - 360 , Screen.height / 2 - 200 , 720 , 400), GUIAS_main);
		// Title caption at the top of the panel. The six captions below sit just above their
		// button rows: the column at width/2-210 labels codes 1 to 3 and the column at width/2+145
		// labels codes 4 to 6.
		GUI.Label (new Rect (Screen.width/2-50,Screen.height/2-190,200,50), "Покраска");
		GUI.Label (new Rect (Screen.width/2-210,Screen.height/2-125,400,50), "Красный");
		GUI.Label (new Rect (Screen.width/2+145,Screen.height/2-125,400,50), "Белый");
		GUI.Label (new Rect (Screen.width/2-210,Screen.height/2-20,400,50), "Синий");
		GUI.Label (new Rect (Screen.width/2-210,Screen.height/2+80,400,50), "Зеленый");
		GUI.Label (new Rect (Screen.width/2+145,Screen.height/2+80,400,50), "Черный");
		GUI.Label (new Rect (Screen.width/2+145,Screen.height/2-20,400,50), "Серый");

		// A color's buttons are drawn only while it is not the car's current color, so the paint
		// already applied cannot be bought again. The GUIAS_installed marker fills that slot
		// instead.
		if (car01_colorbool != 1) {
		// Money button for code 1. The left column's money buttons sit at x = width/2-230, 100x45,
		// with rows at height/2-80, +20 and +120 for codes 1, 2 and 3.
		if (GUI.Button (new Rect (Screen.width / 2 - 230, Screen.height / 2 - 80, 100, 45), GUIAS_button1small, ""))
			{
				// A balance of exactly 150 passes and ends at 0, and 149 fails. On success the
				// steps run in order: recolor, update the code, persist, then charge.
				if (money.money1 >= 150) {
					car01mat.color = redcolor;
					car01_colorbool = 1;
					// Writing the key right after the change is what lets Start restore this color
					// on the next run. Unity writes PlayerPrefs to storage on quit or on
					// PlayerPrefs.Save; this call only updates the stored value.
					PlayerPrefs.SetFloat ("car01_colorLVL", car01_colorbool);
					money.money1 -=150;

					// Every successful purchase sets this static flag to true, whichever currency
					// or car is used. This class never sets it back to false.
					rotator_reclam.reclam_on_easy = true;
				} else 
					shop.shop_active = true;
			}
		// Price captions are plain labels over the button area. They take no clicks, so a click on
		// them still reaches the button drawn first.
		GUI.Label (new Rect (Screen.width/2-210,Screen.height/2-75,229,62), "150$");
		// The crystal button sits at width/2-120, 85 wide, just right of the money button in the
		// same row. It sets the same color as the money button but charges a crystal instead.
		if (GUI.Button (new Rect (Screen.width / 2-120, Screen.height / 2 - 80, 85, 45), GUIAS_button2, ""))
			{
				// Needs at least one crystal1 and removes exactly one, so a balance of 1 buys one
				// paint and ends at 0.
				if (money.crystal1 >= 1) {
					car01mat.color = redcolor;
					car01_colorbool = 1;
					PlayerPrefs.SetFloat ("car01_colorLVL", car01_colorbool);
					money.crystal1 --;

					rotator_reclam.reclam_on_easy = true;
				} else 
					shop.shop_active = true;
			}
		// Crystal price caption, placed 15 pixels right of the crystal button's left edge.
		GUI.Label (new Rect (Screen.width/2-105,Screen.height/2-75,229,62), "1");
	} 

	// A purchase earlier in this pass has already changed car01_colorbool, so this test and the
	// later ones see the new code right away. For example, after red is bought, the blue to black
	// blocks still draw, and the red block disappears from the next event on.
	if (car01_colorbool != 2) {
		if (GUI.Button (new Rect (Screen.width / 2 - 230, Screen.height / 2 + 20, 100, 45), GUIAS_button1small, ""))
		{
			if (money.money1 >= 150) {
				// Blue row: the same charge-and-save sequence as red, but with code 2 and
				// bluecolor.
				car01mat.color = bluecolor;
				car01_colorbool = 2;
				PlayerPrefs.SetFloat ("car01_colorLVL", car01_colorbool);
				money.money1 -=150;

				rotator_reclam.reclam_on_easy = true;
			} else 
				shop.shop_active = true;
		}
		GUI.Label (new Rect (Screen.width/2-210,Screen.height/2+25,229,62), "150$");
		if (GUI.Button (new Rect (Screen.width / 2-120, Screen.height / 2 + 20, 85, 45), GUIAS_button2, ""))
		{
			if (money.crystal1 >= 1) {
				car01mat.color = bluecolor;
				car01_colorbool = 2;
				PlayerPrefs.SetFloat ("car01_colorLVL", car01_colorbool);
				money.crystal1 --;

				rotator_reclam.reclam_on_easy = true;
			} else 
				shop.shop_active = true;
		}
		GUI.Label (new Rect (Screen.width/2-105,Screen.height/2+25,229,62), "1");
	}	

	// Green row, the bottom of the left column, at height/2+120 for the buttons and +125 for the
	// price captions.
	if (car01_colorbool != 3) {
		if (GUI.Button (new Rect (Screen.width / 2 - 230, Screen.height / 2 + 120, 100, 45), GUIAS_button1small, ""))
		{
			if (money.money1 >= 150) {
				car01mat.color = greencolor;
				car01_colorbool = 3;
				PlayerPrefs.SetFloat ("car01_colorLVL", car01_colorbool);
				money.money1 -=150;

				rotator_reclam.reclam_on_easy = true;
			} else 
				shop.shop_active = true;
		}
		GUI.Label (new Rect (Screen.width/2-210,Screen.height/2+125,229,62), "150$");
		if (GUI.Button (new Rect (Screen.width / 2-120, Screen.height / 2 + 120, 85, 45), GUIAS_button2, ""))
		{
			if (money.crystal1 >= 1) {
				car01mat.color = greencolor;
				car01_colorbool = 3;
				PlayerPrefs.SetFloat ("car01_colorLVL", car01_colorbool);
				money.crystal1 --;

				rotator_reclam.reclam_on_easy = true;
			} else 
				shop.shop_active = true;
		}
		GUI.Label (new Rect (Screen.width/2-105,Screen.height/2+125,229,62), "1");
	}

	// Codes 4 to 6 use the right column, mirrored from the left. Money buttons are at width/2+125
	// and crystal buttons at width/2+235, with the same three row offsets. At 1920x1080 the white
	// money button starts at (1085, 460).
	if (car01_colorbool != 4) {
		if (GUI.Button (new Rect (Screen.width / 2 +125, Screen.height / 2 - 80, 100, 45), GUIAS_button1small, ""))
		{
			if (money.money1 >= 150) {
				car01mat.color = whitecolor;
				car01_colorbool = 4;
				PlayerPrefs.SetFloat ("car01_colorLVL", car01_colorbool);
				money.money1 -=150;

				rotator_reclam.reclam_on_easy = true;
			} else 
				shop.shop_active = true;
		}
		// The money caption moves by +145 and the crystal caption by +250 so they line up with the
		// right-column buttons.
		GUI.Label (new Rect (Screen.width/2+145,Screen.height/2-75,229,62), "150$");
		if (GUI.Button (new Rect (Screen.width / 2+235, Screen.height / 2 - 80, 85, 45), GUIAS_button2, ""))
		{
			if (money.crystal1 >= 1) {
				car01mat.color = whitecolor;
				car01_colorbool = 4;
				PlayerPrefs.SetFloat ("car01_colorLVL", car01_colorbool);
				money.crystal1 --;

				rotator_reclam.reclam_on_easy = true;
			} else 
				shop.shop_active = true;
		}
		GUI.Label (new Rect (Screen.width/2+250,Screen.height/2-75,229,62), "1");
	}

	// Gray row, the middle of the right column, at height/2+20.
	if (car01_colorbool != 5) {
		if (GUI.Button (new Rect (Screen.width / 2 +125, Screen.height / 2 + 20, 100, 45), GUIAS_button1small, ""))
		{
			if (money.money1 >= 150) {
				car01mat.color = graycolor;
				car01_colorbool = 5;
				PlayerPrefs.SetFloat ("car01_colorLVL", car01_colorbool);
				money.money1 -=150;

				rotator_reclam.reclam_on_easy = true;
			} else 
				shop.shop_active = true;
		}
		GUI.Label (new Rect (Screen.width/2+145,Screen.height/2+25,229,62), "150$");
		if (GUI.Button (new Rect (Screen.width / 2+235, Screen.height / 2 + 20, 85, 45), GUIAS_button2, ""))
		{
			if (money.crystal1 >= 1) {
				car01mat.color = graycolor;
				car01_colorbool = 5;
				PlayerPrefs.SetFloat ("car01_colorLVL", car01_colorbool);
				money.crystal1 --;

				rotator_reclam.reclam_on_easy = true;
			} else 
				shop.shop_active = true;
		}
		GUI.Label (new Rect (Screen.width/2+250,Screen.height/2+25,229,62), "1");
	}	

	// Black row, the last of the six. The same 150 or 1 prices apply as for every other color.
	if (car01_colorbool != 6) {
		if (GUI.Button (new Rect (Screen.width / 2 +125, Screen.height / 2 + 120, 100, 45), GUIAS_button1small, ""))
		{
			if (money.money1 >= 150) {
				car01mat.color = blackcolor;
				car01_colorbool = 6;
				PlayerPrefs.SetFloat ("car01_colorLVL", car01_colorbool);
				money.money1 -=150;

				rotator_reclam.reclam_on_easy = true;
			} else 
				shop.shop_active = true;
		}
		GUI.Label (new Rect (Screen.width/2+145,Screen.height/2+125,229,62), "150$");
		if (GUI.Button (new Rect (Screen.width / 2+235, Screen.height / 2 + 120, 85, 45), GUIAS_button2, ""))
		{
			if (money.crystal1 >= 1) {
				car01mat.color = blackcolor;
				car01_colorbool = 6;
				PlayerPrefs.SetFloat ("car01_colorLVL", car01_colorbool);
				money.crystal1 --;

				rotator_reclam.reclam_on_easy = true;
			} else 
				shop.shop_active = true;
		}
		GUI.Label (new Rect (Screen.width/2+250,Screen.height/2+125,229,62), "1");
	}
		
	// The marker covers the current color's row. x is width/2-350 for codes 1 to 3 and width/2 for
	// codes 4 to 6. y is height/2-100, +0 or +105 by row, and each marker is 340x80. It is drawn
	// after the buttons, so it sits on top. Code 0 draws no marker, and then all six colors can be
	// bought.
	if (car01_colorbool == 1) GUI.DrawTexture(new Rect (Screen.width / 2 - 350 , Screen.height / 2 - 100 , 340 , 80), GUIAS_installed);
	if (car01_colorbool == 2) GUI.DrawTexture(new Rect (Screen.width / 2 - 350 , Screen.height / 2 +0 , 340 , 80), GUIAS_installed);
	if (car01_colorbool == 3) GUI.DrawTexture(new Rect (Screen.width / 2 - 350 , Screen.height / 2 +105 , 340 , 80), GUIAS_installed);
	if (car01_colorbool == 4) GUI.DrawTexture(new Rect (Screen.width / 2  , Screen.height / 2 - 100 , 340 , 80), GUIAS_installed);
	if (car01_colorbool == 5) GUI.DrawTexture(new Rect (Screen.width / 2 , Screen.height / 2 +0 , 340 , 80), GUIAS_installed);
	if (car01_colorbool == 6) GUI.DrawTexture(new Rect (Screen.width / 2 , Screen.height / 2 +105 , 340 , 80), GUIAS_installed);

	}
	
	// car02's panel matches car01's in layout and prices but reads and writes car02mat,
	// car02_colorbool and the car02_colorLVL key. money.money1 and money.crystal1 are the same
	// static balances for every car, so one wallet pays for all four.
	if (select_car02 == true) {
		GUI.DrawTexture(new Rect (Screen.width / 2 - 360 , Screen.height / 2 - 200 , 720 , 400), GUIAS_main);
		GUI.Label (new Rect (Screen.width/2-50,Screen.height/2-190,200,50), "Покраска");
		GUI.Label (new Rect (Screen.width/2-210,Screen.height/2-125,400,50), "Красный");
		GUI.Label (new Rect (Screen.width/2+145,Screen.height/2-125,400,50), "Белый");
		GUI.Label (new Rect (Screen.width/2-210,Screen.height/2-20,400,50), "Синий");
		GUI.Label (new Rect (Screen.width/2-210,Screen.height/2+80,400,50), "Зеленый");
		GUI.Label (new Rect (Screen.width/2+145,Screen.height/2+80,400,50), "Черный");
		GUI.Label (new Rect (Screen.width/2+145,Screen.height/2-20,400,50), "Серый");

		// As with car01, hiding the current color's buttons makes repeat purchases impossible. A
		// car with code 0 shows all twelve buttons.
		if (car02_colorbool != 1) {
			if (GUI.Button (new Rect (Screen.width / 2 - 230, Screen.height / 2 - 80, 100, 45), GUIAS_button1small, ""))
			{
				// On an 800x600 screen this money button is at (400-230, 300-80) = (170, 220). The
				// rectangles use fixed pixel sizes, so on small screens the 720-wide panel can run
				// past the edges.
				if (money.money1 >= 150) {
					car02mat.color = redcolor;
					car02_colorbool = 1;
					// The key is per car, so buying for car02 never changes car01's saved color.
					PlayerPrefs.SetFloat ("car02_colorLVL", car02_colorbool);
					money.money1 -=150;

					rotator_reclam.reclam_on_easy = true;
				} else 
					shop.shop_active = true;
			}
			GUI.Label (new Rect (Screen.width/2-210,Screen.height/2-75,229,62), "150$");
			if (GUI.Button (new Rect (Screen.width / 2-120, Screen.height / 2 - 80, 85, 45), GUIAS_button2, ""))
			{
				// Crystal purchase for car02 with code 1. A failed check raises shop.shop_active
				// just as a failed money check does.
				if (money.crystal1 >= 1) {
					car02mat.color = redcolor;
					car02_colorbool = 1;
					PlayerPrefs.SetFloat ("car02_colorLVL", car02_colorbool);
					money.crystal1 --;

					rotator_reclam.reclam_on_easy = true;
				} else 
					shop.shop_active = true;
			}
			GUI.Label (new Rect (Screen.width/2-105,Screen.height/2-75,229,62), "1");
		} 

		// Every row keeps the money button first and the crystal button second. If both are
		// somehow clicked in one pass, only the first one tested can see its click, because
		// GUI.Button consumes the event.
		if (car02_colorbool != 2) {
			if (GUI.Button (new Rect (Screen.width / 2 - 230, Screen.height / 2 + 20, 100, 45), GUIAS_button1small, ""))
			{
				if (money.money1 >= 150) {
					car02mat.color = bluecolor;
					car02_colorbool = 2;
					PlayerPrefs.SetFloat ("car02_colorLVL", car02_colorbool);
					money.money1 -=150;

					rotator_reclam.reclam_on_easy = true;
				} else 
					shop.shop_active = true;
			}
			GUI.Label (new Rect (Screen.width/2-210,Screen.height/2+25,229,62), "150$");
			if (GUI.Button (new Rect (Screen.width / 2-120, Screen.height / 2 + 20, 85, 45), GUIAS_button2, ""))
			{
				if (money.crystal1 >= 1) {
					car02mat.color = bluecolor;
					car02_colorbool = 2;
					PlayerPrefs.SetFloat ("car02_colorLVL", car02_colorbool);
					money.crystal1 --;

					rotator_reclam.reclam_on_easy = true;
				} else 
					shop.shop_active = true;
			}
			GUI.Label (new Rect (Screen.width/2-105,Screen.height/2+25,229,62), "1");
		}	

		if (car02_colorbool != 3) {
			if (GUI.Button (new Rect (Screen.width / 2 - 230, Screen.height / 2 + 120, 100, 45), GUIAS_button1small, ""))
			{
				if (money.money1 >= 150) {
					car02mat.color = greencolor;
					car02_colorbool = 3;
					PlayerPrefs.SetFloat ("car02_colorLVL", car02_colorbool);
					money.money1 -=150;

					rotator_reclam.reclam_on_easy = true;
				} else 
					shop.shop_active = true;
			}
			GUI.Label (new Rect (Screen.width/2-210,Screen.height/2+125,229,62), "150$");
			if (GUI.Button (new Rect (Screen.width / 2-120, Screen.height / 2 + 120, 85, 45), GUIAS_button2, ""))
			{
				if (money.crystal1 >= 1) {
					car02mat.color = greencolor;
					car02_colorbool = 3;
					PlayerPrefs.SetFloat ("car02_colorLVL", car02_colorbool);
					money.crystal1 --;

					rotator_reclam.reclam_on_easy = true;
				} else 
					shop.shop_active = true;
			}
			GUI.Label (new Rect (Screen.width/2-105,Screen.height/2+125,229,62), "1");
		}

		// Right column for car02, the same offsets as car01's codes 4 to 6.
		if (car02_colorbool != 4) {
			if (GUI.Button (new Rect (Screen.width / 2 +125, Screen.height / 2 - 80, 100, 45), GUIAS_button1small, ""))
			{
				if (money.money1 >= 150) {
					car02mat.color = whitecolor;
					car02_colorbool = 4;
					PlayerPrefs.SetFloat ("car02_colorLVL", car02_colorbool);
					money.money1 -=150;

					rotator_reclam.reclam_on_easy = true;
				} else 
					shop.shop_active = true;
			}
			GUI.Label (new Rect (Screen.width/2+145,Screen.height/2-75,229,62), "150$");
			if (GUI.Button (new Rect (Screen.width / 2+235, Screen.height / 2 - 80, 85, 45), GUIAS_button2, ""))
			{
				if (money.crystal1 >= 1) {
					car02mat.color = whitecolor;
					car02_colorbool = 4;
					PlayerPrefs.SetFloat ("car02_colorLVL", car02_colorbool);
					money.crystal1 --;

					rotator_reclam.reclam_on_easy = true;
				} else 
					shop.shop_active = true;
			}
			GUI.Label (new Rect (Screen.width/2+250,Screen.height/2-75,229,62), "1");
		}

		if (car02_colorbool != 5) {
			if (GUI.Button (new Rect (Screen.width / 2 +125, Screen.height / 2 + 20, 100, 45), GUIAS_button1small, ""))
			{
				if (money.money1 >= 150) {
					car02mat.color = graycolor;
					car02_colorbool = 5;
					PlayerPrefs.SetFloat ("car02_colorLVL", car02_colorbool);
					money.money1 -=150;

					rotator_reclam.reclam_on_easy = true;
				} else 
					shop.shop_active = true;
			}
			GUI.Label (new Rect (Screen.width/2+145,Screen.height/2+25,229,62), "150$");
			if (GUI.Button (new Rect (Screen.width / 2+235, Screen.height / 2 + 20, 85, 45), GUIAS_button2, ""))
			{
				if (money.crystal1 >= 1) {
					car02mat.color = graycolor;
					car02_colorbool = 5;
					PlayerPrefs.SetFloat ("car02_colorLVL", car02_colorbool);
					money.crystal1 --;

					rotator_reclam.reclam_on_easy = true;
				} else 
					shop.shop_active = true;
			}
			GUI.Label (new Rect (Screen.width/2+250,Screen.height/2+25,229,62), "1");
		}	

		if (car02_colorbool != 6) {
			if (GUI.Button (new Rect (Screen.width / 2 +125, Screen.height / 2 + 120, 100, 45), GUIAS_button1small, ""))
			{
				if (money.money1 >= 150) {
					car02mat.color = blackcolor;
					car02_colorbool = 6;
					PlayerPrefs.SetFloat ("car02_colorLVL", car02_colorbool);
					money.money1 -=150;

					rotator_reclam.reclam_on_easy = true;
				} else 
					shop.shop_active = true;
			}
			GUI.Label (new Rect (Screen.width/2+145,Screen.height/2+125,229,62), "150$");
			if (GUI.Button (new Rect (Screen.width / 2+235, Screen.height / 2 + 120, 85, 45), GUIAS_button2, ""))
			{
				if (money.crystal1 >= 1) {
					car02mat.color = blackcolor;
					car02_colorbool = 6;
					PlayerPrefs.SetFloat ("car02_colorLVL", car02_colorbool);
					money.crystal1 --;

					rotator_reclam.reclam_on_easy = true;
				} else 
					shop.shop_active = true;
			}
			GUI.Label (new Rect (Screen.width/2+250,Screen.height/2+125,229,62), "1");
		}

		// Markers for car02 come from car02_colorbool only. Another car's code has no effect on
		// this panel, even when panels overlap.
		if (car02_colorbool == 1) GUI.DrawTexture(new Rect (Screen.width / 2 - 350 , Screen.height / 2 - 100 , 340 , 80), GUIAS_installed);
		if (car02_colorbool == 2) GUI.DrawTexture(new Rect (Screen.width / 2 - 350 , Screen.height / 2 +0 , 340 , 80), GUIAS_installed);
		if (car02_colorbool == 3) GUI.DrawTexture(new Rect (Screen.width / 2 - 350 , Screen.height / 2 +105 , 340 , 80), GUIAS_installed);
		if (car02_colorbool == 4) GUI.DrawTexture(new Rect (Screen.width / 2  , Screen.height / 2 - 100 , 340 , 80), GUIAS_installed);
		if (car02_colorbool == 5) GUI.DrawTexture(new Rect (Screen.width / 2 , Screen.height / 2 +0 , 340 , 80), GUIAS_installed);
		if (car02_colorbool == 6) GUI.DrawTexture(new Rect (Screen.width / 2 , Screen.height / 2 +105 , 340 , 80), GUIAS_installed);
	}

	// car03's panel is drawn after car01's and car02's, so when they are open together its
	// backdrop covers theirs.
	if (select_car03 == true) {
		GUI.DrawTexture(new Rect (Screen.width / 2 - 360 , Screen.height / 2 - 200 , 720 , 400), GUIAS_main);
		GUI.Label (new Rect (Screen.width/2-50,Screen.height/2-190,200,50), "Покраска");
		GUI.Label (new Rect (Screen.width/2-210,Screen.height/2-125,400,50), "Красный");
		GUI.Label (new Rect (Screen.width/2+145,Screen.height/2-125,400,50), "Белый");
		GUI.Label (new Rect (Screen.width/2-210,Screen.height/2-20,400,50), "Синий");
		GUI.Label (new Rect (Screen.width/2-210,Screen.height/2+80,400,50), "Зеленый");
		GUI.Label (new Rect (Screen.width/2+145,Screen.height/2+80,400,50), "Черный");
		GUI.Label (new Rect (Screen.width/2+145,Screen.height/2-20,400,50), "Серый");

		if (car03_colorbool != 1) {
			if (GUI.Button (new Rect (Screen.width / 2 - 230, Screen.height / 2 - 80, 100, 45), GUIAS_button1small, ""))
			{
				// The price check is done again on every click, so a balance spent elsewhere
				// between frames is still respected here.
				if (money.money1 >= 150) {
					car03mat.color = redcolor;
					car03_colorbool = 1;
					// Writes car03_colorLVL, the key Start reads for car03's material.
					PlayerPrefs.SetFloat ("car03_colorLVL", car03_colorbool);
					money.money1 -=150;

					rotator_reclam.reclam_on_easy = true;
				} else 
					shop.shop_active = true;
			}
			GUI.Label (new Rect (Screen.width/2-210,Screen.height/2-75,229,62), "150$");
			if (GUI.Button (new Rect (Screen.width / 2-120, Screen.height / 2 - 80, 85, 45), GUIAS_button2, ""))
			{
				if (money.crystal1 >= 1) {
					car03mat.color = redcolor;
					car03_colorbool = 1;
					PlayerPrefs.SetFloat ("car03_colorLVL", car03_colorbool);
					money.crystal1 --;

					rotator_reclam.reclam_on_easy = true;
				} else 
					shop.shop_active = true;
			}
			GUI.Label (new Rect (Screen.width/2-105,Screen.height/2-75,229,62), "1");
		} 

		if (car03_colorbool != 2) {
			if (GUI.Button (new Rect (Screen.width / 2 - 230, Screen.height / 2 + 20, 100, 45), GUIAS_button1small, ""))
			{
				if (money.money1 >= 150) {
					car03mat.color = bluecolor;
					car03_colorbool = 2;
					PlayerPrefs.SetFloat ("car03_colorLVL", car03_colorbool);
					money.money1 -=150;

					rotator_reclam.reclam_on_easy = true;
				} else 
					shop.shop_active = true;
			}
			GUI.Label (new Rect (Screen.width/2-210,Screen.height/2+25,229,62), "150$");
			if (GUI.Button (new Rect (Screen.width / 2-120, Screen.height / 2 + 20, 85, 45), GUIAS_button2, ""))
			{
				if (money.crystal1 >= 1) {
					car03mat.color = bluecolor;
					car03_colorbool = 2;
					PlayerPrefs.SetFloat ("car03_colorLVL", car03_colorbool);
					money.crystal1 --;

					rotator_reclam.reclam_on_easy = true;
				} else 
					shop.shop_active = true;
			}
			GUI.Label (new Rect (Screen.width/2-105,Screen.height/2+25,229,62), "1");
		}	

		// Green for car03. The code 3 written here matches the == 3 test in Start.
		if (car03_colorbool != 3) {
			if (GUI.Button (new Rect (Screen.width / 2 - 230, Screen.height / 2 + 120, 100, 45), GUIAS_button1small, ""))
			{
				if (money.money1 >= 150) {
					car03mat.color = greencolor;
					car03_colorbool = 3;
					PlayerPrefs.SetFloat ("car03_colorLVL", car03_colorbool);
					money.money1 -=150;

					rotator_reclam.reclam_on_easy = true;
				} else 
					shop.shop_active = true;
			}
			GUI.Label (new Rect (Screen.width/2-210,Screen.height/2+125,229,62), "150$");
			if (GUI.Button (new Rect (Screen.width / 2-120, Screen.height / 2 + 120, 85, 45), GUIAS_button2, ""))
			{
				if (money.crystal1 >= 1) {
					car03mat.color = greencolor;
					car03_colorbool = 3;
					PlayerPrefs.SetFloat ("car03_colorLVL", car03_colorbool);
					money.crystal1 --;

					rotator_reclam.reclam_on_easy = true;
				} else 
					shop.shop_active = true;
			}
			GUI.Label (new Rect (Screen.width/2-105,Screen.height/2+125,229,62), "1");
		}

		// White for car03. Right-column money button at width/2+125, so at 1920x1080 its x is
		// 1085.
		if (car03_colorbool != 4) {
			if (GUI.Button (new Rect (Screen.width / 2 +125, Screen.height / 2 - 80, 100, 45), GUIAS_button1small, ""))
			{
				if (money.money1 >= 150) {
					car03mat.color = whitecolor;
					car03_colorbool = 4;
					PlayerPrefs.SetFloat ("car03_colorLVL", car03_colorbool);
					money.money1 -=150;

					rotator_reclam.reclam_on_easy = true;
				} else 
					shop.shop_active = true;
			}
			GUI.Label (new Rect (Screen.width/2+145,Screen.height/2-75,229,62), "150$");
			if (GUI.Button (new Rect (Screen.width / 2+235, Screen.height / 2 - 80, 85, 45), GUIAS_button2, ""))
			{
				if (money.crystal1 >= 1) {
					car03mat.color = whitecolor;
					car03_colorbool = 4;
					PlayerPrefs.SetFloat ("car03_colorLVL", car03_colorbool);
					money.crystal1 --;

					rotator_reclam.reclam_on_easy = true;
				} else 
					shop.shop_active = true;
			}
			GUI.Label (new Rect (Screen.width/2+250,Screen.height/2-75,229,62), "1");
		}

		if (car03_colorbool != 5) {
			if (GUI.Button (new Rect (Screen.width / 2 +125, Screen.height / 2 + 20, 100, 45), GUIAS_button1small, ""))
			{
				if (money.money1 >= 150) {
					car03mat.color = graycolor;
					car03_colorbool = 5;
					PlayerPrefs.SetFloat ("car03_colorLVL", car03_colorbool);
					money.money1 -=150;

					rotator_reclam.reclam_on_easy = true;
				} else 
					shop.shop_active = true;
			}
			GUI.Label (new Rect (Screen.width/2+145,Screen.height/2+25,229,62), "150$");
			if (GUI.Button (new Rect (Screen.width / 2+235, Screen.height / 2 + 20, 85, 45), GUIAS_button2, ""))
			{
				if (money.crystal1 >= 1) {
					car03mat.color = graycolor;
					car03_colorbool = 5;
					PlayerPrefs.SetFloat ("car03_colorLVL", car03_colorbool);
					money.crystal1 --;

					rotator_reclam.reclam_on_easy = true;
				} else 
					shop.shop_active = true;
			}
			GUI.Label (new Rect (Screen.width/2+250,Screen.height/2+25,229,62), "1");
		}	

		// Black for car03. A code of 6 hides this pair and moves the marker to (width/2,
		// height/2+105).
		if (car03_colorbool != 6) {
			if (GUI.Button (new Rect (Screen.width / 2 +125, Screen.height / 2 + 120, 100, 45), GUIAS_button1small, ""))
			{
				if (money.money1 >= 150) {
					car03mat.color = blackcolor;
					car03_colorbool = 6;
					PlayerPrefs.SetFloat ("car03_colorLVL", car03_colorbool);
					money.money1 -=150;

					rotator_reclam.reclam_on_easy = true;
				} else 
					shop.shop_active = true;
			}
			GUI.Label (new Rect (Screen.width/2+145,Screen.height/2+125,229,62), "150$");
			if (GUI.Button (new Rect (Screen.width / 2+235, Screen.height / 2 + 120, 85, 45), GUIAS_button2, ""))
			{
				if (money.crystal1 >= 1) {
					car03mat.color = blackcolor;
					car03_colorbool = 6;
					PlayerPrefs.SetFloat ("car03_colorLVL", car03_colorbool);
					money.crystal1 --;

					rotator_reclam.reclam_on_easy = true;
				} else 
					shop.shop_active = true;
			}
			GUI.Label (new Rect (Screen.width/2+250,Screen.height/2+125,229,62), "1");
		}
		// car03's marker positions match the other cars' exactly, so a maintainer moving a row
		// must change all four blocks together.
		if (car03_colorbool == 1) GUI.DrawTexture(new Rect (Screen.width / 2 - 350 , Screen.height / 2 - 100 , 340 , 80), GUIAS_installed);
		if (car03_colorbool == 2) GUI.DrawTexture(new Rect (Screen.width / 2 - 350 , Screen.height / 2 +0 , 340 , 80), GUIAS_installed);
		if (car03_colorbool == 3) GUI.DrawTexture(new Rect (Screen.width / 2 - 350 , Screen.height / 2 +105 , 340 , 80), GUIAS_installed);
		if (car03_colorbool == 4) GUI.DrawTexture(new Rect (Screen.width / 2  , Screen.height / 2 - 100 , 340 , 80), GUIAS_installed);
		if (car03_colorbool == 5) GUI.DrawTexture(new Rect (Screen.width / 2 , Screen.height / 2 +0 , 340 , 80), GUIAS_installed);
		if (car03_colorbool == 6) GUI.DrawTexture(new Rect (Screen.width / 2 , Screen.height / 2 +105 , 340 , 80), GUIAS_installed);

	}

	// car04 is drawn last, so its panel is on top whenever it is open with others. Input goes to
	// whichever button is tested first in this method, not to the one drawn on top.
	if (select_car04 == true) {
		GUI.DrawTexture(new Rect (Screen.width / 2 - 360 , Screen.height / 2 - 200 , 720 , 400), GUIAS_main);
		GUI.Label (new Rect (Screen.width/2-50,Screen.height/2-190,200,50), "Покраска");
		GUI.Label (new Rect (Screen.width/2-210,Screen.height/2-125,400,50), "Красный");
		GUI.Label (new Rect (Screen.width/2+145,Screen.height/2-125,400,50), "Белый");
		GUI.Label (new Rect (Screen.width/2-210,Screen.height/2-20,400,50), "Синий");
		GUI.Label (new Rect (Screen.width/2-210,Screen.height/2+80,400,50), "Зеленый");
		GUI.Label (new Rect (Screen.width/2+145,Screen.height/2+80,400,50), "Черный");
		GUI.Label (new Rect (Screen.width/2+145,Screen.height/2-20,400,50), "Серый");

		if (car04_colorbool != 1) {
			if (GUI.Button (new Rect (Screen.width / 2 - 230, Screen.height / 2 - 80, 100, 45), GUIAS_button1small, ""))
			{
				// Money purchase for car04 with code 1. It shares the 150 price, and the
				// money.money1 balance, with every other car.
				if (money.money1 >= 150) {
					car04mat.color = redcolor;
					car04_colorbool = 1;
					PlayerPrefs.SetFloat ("car04_colorLVL", car04_colorbool);
					money.money1 -=150;

					rotator_reclam.reclam_on_easy = true;
				} else 
					shop.shop_active = true;
			}
			GUI.Label (new Rect (Screen.width/2-210,Screen.height/2-75,229,62), "150$");
			if (GUI.Button (new Rect (Screen.width / 2-120, Screen.height / 2 - 80, 85, 45), GUIAS_button2, ""))
			{
				// Crystal purchase for car04. It costs one crystal1, the same balance the other
				// cars draw from.
				if (money.crystal1 >= 1) {
					car04mat.color = redcolor;
					car04_colorbool = 1;
					PlayerPrefs.SetFloat ("car04_colorLVL", car04_colorbool);
					money.crystal1 --;

					rotator_reclam.reclam_on_easy = true;
				} else 
					shop.shop_active = true;
			}
			GUI.Label (new Rect (Screen.width/2-105,Screen.height/2-75,229,62), "1");
		} 

		if (car04_colorbool != 2) {
			if (GUI.Button (new Rect (Screen.width / 2 - 230, Screen.height / 2 + 20, 100, 45), GUIAS_button1small, ""))
			{
				if (money.money1 >= 150) {
					car04mat.color = bluecolor;
					car04_colorbool = 2;
					PlayerPrefs.SetFloat ("car04_colorLVL", car04_colorbool);
					money.money1 -=150;

					rotator_reclam.reclam_on_easy = true;
				} else 
					shop.shop_active = true;
			}
			GUI.Label (new Rect (Screen.width/2-210,Screen.height/2+25,229,62), "150$");
			if (GUI.Button (new Rect (Screen.width / 2-120, Screen.height / 2 + 20, 85, 45), GUIAS_button2, ""))
			{
				if (money.crystal1 >= 1) {
					car04mat.color = bluecolor;
					car04_colorbool = 2;
					PlayerPrefs.SetFloat ("car04_colorLVL", car04_colorbool);
					money.crystal1 --;

					rotator_reclam.reclam_on_easy = true;
				} else 
					shop.shop_active = true;
			}
			GUI.Label (new Rect (Screen.width/2-105,Screen.height/2+25,229,62), "1");
		}	

		if (car04_colorbool != 3) {
			if (GUI.Button (new Rect (Screen.width / 2 - 230, Screen.height / 2 + 120, 100, 45), GUIAS_button1small, ""))
			{
				if (money.money1 >= 150) {
					car04mat.color = greencolor;
					car04_colorbool = 3;
					PlayerPrefs.SetFloat ("car04_colorLVL", car04_colorbool);
					money.money1 -=150;

					rotator_reclam.reclam_on_easy = true;
				} else 
					shop.shop_active = true;
			}
			GUI.Label (new Rect (Screen.width/2-210,Screen.height/2+125,229,62), "150$");
			if (GUI.Button (new Rect (Screen.width / 2-120, Screen.height / 2 + 120, 85, 45), GUIAS_button2, ""))
			{
				if (money.crystal1 >= 1) {
					car04mat.color = greencolor;
					car04_colorbool = 3;
					PlayerPrefs.SetFloat ("car04_colorLVL", car04_colorbool);
					money.crystal1 --;

					rotator_reclam.reclam_on_easy = true;
				} else 
					shop.shop_active = true;
			}
			GUI.Label (new Rect (Screen.width/2-105,Screen.height/2+125,229,62), "1");
		}

		// Right column for car04, codes 4 to 6.
		if (car04_colorbool != 4) {
			if (GUI.Button (new Rect (Screen.width / 2 +125, Screen.height / 2 - 80, 100, 45), GUIAS_button1small, ""))
			{
				if (money.money1 >= 150) {
					car04mat.color = whitecolor;
					car04_colorbool = 4;
					PlayerPrefs.SetFloat ("car04_colorLVL", car04_colorbool);
					money.money1 -=150;

					rotator_reclam.reclam_on_easy = true;
				} else 
					shop.shop_active = true;
			}
			GUI.Label (new Rect (Screen.width/2+145,Screen.height/2-75,229,62), "150$");
			if (GUI.Button (new Rect (Screen.width / 2+235, Screen.height / 2 - 80, 85, 45), GUIAS_button2, ""))
			{
				if (money.crystal1 >= 1) {
					car04mat.color = whitecolor;
					car04_colorbool = 4;
					PlayerPrefs.SetFloat ("car04_colorLVL", car04_colorbool);
					money.crystal1 --;

					rotator_reclam.reclam_on_easy = true;
				} else 
					shop.shop_active = true;
			}
			GUI.Label (new Rect (Screen.width/2+250,Screen.height/2-75,229,62), "1");
		}

		if (car04_colorbool != 5) {
			if (GUI.Button (new Rect (Screen.width / 2 +125, Screen.height / 2 + 20, 100, 45), GUIAS_button1small, ""))
			{
				if (money.money1 >= 150) {
					car04mat.color = graycolor;
					car04_colorbool = 5;
					PlayerPrefs.SetFloat ("car04_colorLVL", car04_colorbool);
					money.money1 -=150;

					rotator_reclam.reclam_on_easy = true;
				} else 
					shop.shop_active = true;
			}
			GUI.Label (new Rect (Screen.width/2+145,Screen.height/2+25,229,62), "150$");
			if (GUI.Button (new Rect (Screen.width / 2+235, Screen.height / 2 + 20, 85, 45), GUIAS_button2, ""))
			{
				if (money.crystal1 >= 1) {
					car04mat.color = graycolor;
					car04_colorbool = 5;
					PlayerPrefs.SetFloat ("car04_colorLVL", car04_colorbool);
					money.crystal1 --;

					rotator_reclam.reclam_on_easy = true;
				} else 
					shop.shop_active = true;
			}
			GUI.Label (new Rect (Screen.width/2+250,Screen.height/2+25,229,62), "1");
		}	

		if (car04_colorbool != 6) {
			if (GUI.Button (new Rect (Screen.width / 2 +125, Screen.height / 2 + 120, 100, 45), GUIAS_button1small, ""))
			{
				// The final paid option in the method. After it, car04's marker is drawn from the
				// code as it stands at that moment in this pass.
				if (money.money1 >= 150) {
					car04mat.color = blackcolor;
					car04_colorbool = 6;
					PlayerPrefs.SetFloat ("car04_colorLVL", car04_colorbool);
					money.money1 -=150;

					rotator_reclam.reclam_on_easy = true;
				} else 
					shop.shop_active = true;
			}
			GUI.Label (new Rect (Screen.width/2+145,Screen.height/2+125,229,62), "150$");
			if (GUI.Button (new Rect (Screen.width / 2+235, Screen.height / 2 + 120, 85, 45), GUIAS_button2, ""))
			{
				if (money.crystal1 >= 1) {
					car04mat.color = blackcolor;
					car04_colorbool = 6;
					PlayerPrefs.SetFloat ("car04_colorLVL", car04_colorbool);
					money.crystal1 --;

					rotator_reclam.reclam_on_easy = true;
				} else 
					shop.shop_active = true;
			}
			GUI.Label (new Rect (Screen.width/2+250,Screen.height/2+125,229,62), "1");
		}

		// These marker tests run after all buttons, so a purchase made during this pass already
		// moves the marker in the same pass.
		if (car04_colorbool == 1) GUI.DrawTexture(new Rect (Screen.width / 2 - 350 , Screen.height / 2 - 100 , 340 , 80), GUIAS_installed);
		if (car04_colorbool == 2) GUI.DrawTexture(new Rect (Screen.width / 2 - 350 , Screen.height / 2 +0 , 340 , 80), GUIAS_installed);
		if (car04_colorbool == 3) GUI.DrawTexture(new Rect (Screen.width / 2 - 350 , Screen.height / 2 +105 , 340 , 80), GUIAS_installed);
		if (car04_colorbool == 4) GUI.DrawTexture(new Rect (Screen.width / 2  , Screen.height / 2 - 100 , 340 , 80), GUIAS_installed);
		if (car04_colorbool == 5) GUI.DrawTexture(new Rect (Screen.width / 2 , Screen.height / 2 +0 , 340 , 80), GUIAS_installed);
		if (car04_colorbool == 6) GUI.DrawTexture(new Rect (Screen.width / 2 , Screen.height / 2 +105 , 340 , 80), GUIAS_installed);
		}
	}
}
