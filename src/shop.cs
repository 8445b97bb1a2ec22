/*
 * While the static shop_active flag is set, OnGUI draws a centred panel with two video buttons and
 * a close button. The video buttons only raise flags on rotator_reclam and leave the window open.
 * Closing clears shop_active, so the panel is gone from the next GUI pass.
 */
using UnityEngine;

/// <summary>
/// Shop window. Other scripts open it by setting shop_active when money or crystals are short. Each
/// video button asks rotator_reclam for a rewarded video: 300 $ or one crystal.
/// </summary>
public class shop : MonoBehaviour {

	public static bool shop_active;

	public Texture2D GUIAS_main;
	public Texture2D GUIShop_buymoney;
	public Texture2D GUIShop_buycry;
	public Texture2D GUIShop_close;
	public Font GUIAS_font;

	void OnGUI () {
		if (shop_active) {
			// GUI.skin is shared, so this size, colour and font also apply to labels that later
			// OnGUI calls draw.
			GUI.skin.label.fontSize = 28;
			GUI.skin.label.normal.textColor = Color.black;
			GUI.skin.font = GUIAS_font;

			// On a 1280 by 720 screen the panel spans x 280 to 1000 and y 160 to 560. All the
			// other rects are offset from the same centre.
			GUI.DrawTexture(new Rect(Screen.width / 2 - 360, Screen.height / 2 - 200, 720, 400), GUIAS_main);
			GUI.Label(new Rect(Screen.width / 2 - 60, Screen.height / 2 - 190, 200, 50), "Магазин");
			GUI.Label(new Rect(Screen.width / 2 - 300, Screen.height / 2 - 120, 600, 50), "Посмотри видео и получи награду");

			if (GUI.Button(new Rect(Screen.width / 2 - 300, Screen.height / 2 - 40, 280, 120), GUIShop_buymoney, string.Empty)) {
				rotator_reclam.reclam_money_on = true;
			}
			GUI.Label(new Rect(Screen.width / 2 - 230, Screen.height / 2 + 90, 300, 50), "Видео: 300 $");

			if (GUI.Button(new Rect(Screen.width / 2 + 20, Screen.height / 2 - 40, 280, 120), GUIShop_buycry, string.Empty)) {
				rotator_reclam.reclam_briliant_on = true;
			}
			GUI.Label(new Rect(Screen.width / 2 + 80, Screen.height / 2 + 90, 300, 50), "Видео: 1 алмаз");

			if (GUI.Button(new Rect(Screen.width / 2 + 290, Screen.height / 2 - 190, 60, 60), GUIShop_close, string.Empty)) {
				shop_active = false;
			}
		}
	}
}
