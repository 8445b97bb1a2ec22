/*
 * Shows a purchase button while a car tagged car01, car02 or car03 is inside this trigger. A click
 * with at least 7000 money unlocks the car in menugarage, deducts the price, stores both
 * PlayerPrefs keys and destroys the stand. On later loads, Start removes the stand when
 * destroy_bc04 exists.
 */
using UnityEngine;

public class buy_car04 : MonoBehaviour {

    public GUIStyle styleBuy;
    public GameObject menu_garage;

    private bool select = false;

    void Start()
    {
        if (PlayerPrefs.HasKey("destroy_bc04"))
        {
            Destroy(gameObject);
        }
    }

    void Update()
    {

    }

    void OnTriggerEnter(Collider other) 
    {
        if (other.CompareTag("car01"))
        {
            select = true;
        }
        
        if (other.CompareTag("car02"))
        {
            select = true;
        }

        if (other.CompareTag("car03"))
        {
            select = true;
        }
    }

    void OnTriggerExit(Collider other) 
    {
        if (other.CompareTag("car01"))
        {
            select = false;
        }
        
        if (other.CompareTag("car02"))
        {
            select = false;
        }

        if (other.CompareTag("car03"))
        {
            select = false;
        }
    }

    void OnGUI()
    {
        if (select == true)
        {
            // The money check is evaluated after the click, so clicking with less than 7000 does
            // nothing and the button stays.
            if (GUI.Button(new Rect(Screen.width / 2 - 180, Screen.height / 2 + 100, 360, 60), "Lancer X Evo - 7000$ ", styleBuy) && money.money1 >= 7000)
            {
                menu_garage.GetComponent<menugarage>().car004 = true;

                money.money1 -= 7000;

                PlayerPrefs.SetFloat("car004", 1);
                // This is the key Start looks for, so the stand stays gone on later loads.
                PlayerPrefs.SetFloat("destroy_bc04", 1);

                rotator_reclam.reclam_video_on = true;

                Destroy(gameObject);
            }
        }
    }
}
