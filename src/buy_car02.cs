/*
 * Shows a purchase button while a car tagged car01, car03 or car04 is inside this trigger. A click
 * with at least 2500 money unlocks the car in menugarage, deducts the price, stores both
 * PlayerPrefs keys and destroys the stand. On later loads, Start removes the stand when
 * destroy_bc02 exists.
 */
using UnityEngine;

public class buy_car02 : MonoBehaviour {

    public GUIStyle styleBuy;
    public GameObject menu_garage;

    private bool select = false;

    void Start()
    {
        if (PlayerPrefs.HasKey("destroy_bc02"))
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
        
        if (other.CompareTag("car03"))
        {
            select = true;
        }

        if (other.CompareTag("car04"))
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
        
        if (other.CompareTag("car03"))
        {
            select = false;
        }

        if (other.CompareTag("car04"))
        {
            select = false;
        }
    }

    void OnGUI()
    {
        if (select == true)
        {
            // The money check is evaluated after the click, so clicking with less than 2500 does
            // nothing and the button stays.
            if (GUI.Button(new Rect(Screen.width / 2 - 180, Screen.height / 2 + 100, 360, 60), "Audi - 2500$ ", styleBuy) && money.money1 >= 2500)
            {
                menu_garage.GetComponent<menugarage>().car002 = true;

                money.money1 -= 2500;

                PlayerPrefs.SetFloat("car002", 1);
                // This is the key Start looks for, so the stand stays gone on later loads.
                PlayerPrefs.SetFloat("destroy_bc02", 1);

                rotator_reclam.reclam_video_on = true;

                Destroy(gameObject);
            }
        }
    }

}
