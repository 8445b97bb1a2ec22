/*
 * Runs a police car that chases the player's selected car and ends the chase in one of three ways:
 * the target gets more than 120 units away, this car's health reaches zero, or the target stays
 * close and nearly still until a countdown expires. Start picks the target, builds a Rigidbody and
 * launches the CheckDown loop. Update steers and powers the car by distance band and sets the
 * outcome flags. OnGUI reads those flags, draws the HUD, pauses the game and shows a panel whose
 * button settles money, restores player systems and destroys this object.
 */
using UnityEngine;
using System.Collections;

public class ai_b : MonoBehaviour {

    public WheelCollider flWheelCollider;
    public WheelCollider frWheelCollider;
    public WheelCollider rlWheelCollider;
    public WheelCollider rrWheelCollider;

    private float wheelRadius;
    private float currentSpeed;
    public Transform COM1;

    public float velocity;
    Vector3 lastpos;

    public Transform finih;

    public Texture2D img_police;
    public Texture2D button_arest;

    /// <summary>
    /// True while the chase is running; the escape and wreck panels clear it, which stops pursuit
    /// steering, collision damage and the HUD.
    /// </summary>
    private bool destroyyes = false;
    private bool destroyno = false;
    private bool arest = false;
    private bool escaped = false;
    private bool ArestEnd = false;


    /// <summary>
    /// Countdown in seconds. Any frame without an arrest resets it to 5, so the inspector value
    /// only lasts until the first such frame.
    /// </summary>
    public float aresttime = 10;
    private float ArestBarLen;

    public GameObject migalka;
    public GameObject WheelColliders;

    private GameObject menugarage;
    private GameObject maincamera;

    private GameObject car01;
    private GameObject car02;
    private GameObject car03;
    private GameObject car04;

    //Для полосок грузоподъемности
    public float MaxHealth;
    public float CurHealth;
    private float HealthBarLen;

    public GUISkin PoliceSkin;
    public int width = 0;
    public int height = 0;

    public Rigidbody rigbod;

    void Start () {
        wheelRadius = rlWheelCollider.radius;

        menugarage = GameObject.Find("menu_garage");
        maincamera = GameObject.Find("Main Camera");

        menugarage.active = false;

        // If more than one select flag is set, the last matching block wins and finih ends up on
        // that car's target_police child.
        if (CarChange.select_car01)
        {
            car01 = GameObject.Find("car01");
            finih = car01.transform.Find("target_police");
        }

        if (CarChange.select_car02)
        {
            car02 = GameObject.Find("car02");
            finih = car02.transform.Find("target_police");
        }

        if (CarChange.select_car03)
        {
            car03 = GameObject.Find("car03");
            finih = car03.transform.Find("target_police");
        }

        if (CarChange.select_car04)
        {
            car04 = GameObject.Find("car04");
            finih = car04.transform.Find("target_police");
        }

        transform.gameObject.AddComponent<Rigidbody>();

        rigbod = GetComponent<Rigidbody>();
        rigbod.mass = 1500;
        // Centre of mass is COM1's local position scaled per axis by this object's scale, e.g.
        // COM1 at (0, -0.5, 0.2) with scale 2 gives (0, -1, 0.4).
        rigbod.centerOfMass = new Vector3(COM1.localPosition.x * transform.localScale.x, COM1.localPosition.y * transform.localScale.y, COM1.localPosition.z * transform.localScale.z);
        rigbod.maxAngularVelocity = 2f;
        rigbod.drag = 0.1f;
        rigbod.angularDrag = 0.5f;

        WheelColliders.active = true;

        destroyyes = false;
        escaped = false;
        destroyno = true;
        ArestEnd = false;
        migalka.active = true;

        StartCoroutine("CheckDown");
    }
	
	void Update () {
        // Converts rear-left wheel rpm to km/h: circumference times rpm gives metres per minute,
        // times 60 per hour, divided by 1000. For radius 0.4 and 600 rpm: 2.513 × 600 × 60 / 1000
        // ≈ 90.5, rounded to 90.
        currentSpeed = 2 * Mathf.PI * wheelRadius * rlWheelCollider.rpm * 60 / 1000;
        currentSpeed = Mathf.Round(currentSpeed);


        if(destroyno)
        {
            // Target speed in km/h (m/s × 3.6); 2 m/s gives 7.2, which is already too fast for the
            // arrest check below. It is only refreshed while the chase runs.
            velocity = (finih.parent.rigidbody.velocity).magnitude * 3.6f;

            // Middle band, 4 to 30 units: rear-wheel torque grows with distance, e.g. 20 units
            // gives 1000 per wheel, and is cut to zero once currentSpeed reaches 95.
            if (Vector3.Distance(finih.position, transform.position) > 4 & Vector3.Distance(finih.position, transform.position) < 30)
            {
                if (currentSpeed < 95)
                {
                    rlWheelCollider.motorTorque = 50 * Vector3.Distance(finih.position, transform.position);
                    rrWheelCollider.motorTorque = 50 * Vector3.Distance(finih.position, transform.position);
                }
                else { rlWheelCollider.motorTorque = 0; rrWheelCollider.motorTorque = 0; }

                transform.rotation = Quaternion.Slerp(transform.localRotation, Quaternion.LookRotation(finih.position - transform.position), Time.deltaTime * 2);
                // Keeps only the yaw of the slerped rotation so the car never pitches or rolls
                // toward the target.
                transform.rotation = Quaternion.Euler(0, transform.rotation.eulerAngles.y, 0);

            }

            // Closer than 4 units: no drive, but the car keeps turning to face the target.
            if (Vector3.Distance(finih.position, transform.position) > 0 & Vector3.Distance(finih.position, transform.position) < 4)
            {
                rlWheelCollider.motorTorque = 0; rrWheelCollider.motorTorque = 0;

                transform.rotation = Quaternion.Slerp(transform.localRotation, Quaternion.LookRotation(finih.position - transform.position), Time.deltaTime * 2);
            }

            // Beyond 30 units the car is moved directly, not by wheel torque, with a step
            // proportional to distance: at 50 units and a factor of 1.2 it advances 60 units per
            // second.
            if (Vector3.Distance(finih.position, transform.position) > 30)
            {
                rlWheelCollider.motorTorque = 0; rrWheelCollider.motorTorque = 0;

                float speed2 = Random.Range(1.3f, 1.2f);

                transform.position += transform.forward * Vector3.Distance(finih.position, transform.position) * speed2 * Time.deltaTime;
                transform.rotation = Quaternion.Slerp(transform.localRotation, Quaternion.LookRotation(finih.position - transform.position), Time.deltaTime * 2);
            }

            HealthBarLen = CurHealth / MaxHealth;
            // Arrest bar fraction; the countdown restarts at 5, so the bar starts at 5/6 of its
            // 300-pixel width (250 px) and shrinks to zero.
            ArestBarLen = aresttime / 6;
        }

        if (CurHealth <= 0)
        {
            destroyyes = true;
        }

        // Arrest holds only while the target is within 9 units and slower than 7 km/h. Breaking
        // either condition for one frame resets the countdown to 5.
        if (Vector3.Distance(finih.position, transform.position) < 9 & velocity < 7)
        {
            arest = true;
        }
        else
        {
            arest = false;
        }

        if (arest)
        {
            // When time is paused, deltaTime is 0, so the countdown freezes.
            aresttime -= Time.deltaTime;
        }
        else
        {
            aresttime = 5;
        }

        if (aresttime <= 0)
        {
            ArestEnd = true;
        }

        // Escape is checked every frame, whether or not the chase is still running.
        if (Vector3.Distance(finih.position, transform.position) > 120)
        {
            escaped = true;
        }
    }

    IEnumerator CheckDown(){
        while(true){
            // WaitForSeconds uses scaled time, so this loop also stalls while timeScale is 0.
            yield return new WaitForSeconds(5);

            lastpos = transform.position;

            // Every 5 seconds, if the car has fallen to y ≤ -3, it is put back at y = 3 and
            // shifted 25 units on x and z.
            if (lastpos[1] <= -3){
                lastpos[0] += 25f;
                lastpos[1] = 3f;
                lastpos[2] += 25f;
                transform.localPosition = lastpos;
            }
        }
    }

	void OnCollisionEnter(Collision collision) {

        if (destroyno)
        {
            // The two thresholds stack: an impact of 30 costs 2 health, and one of 60 costs 2 + 4
            // = 6.
            if (collision.relativeVelocity.magnitude > 20)
            {
                CurHealth -= 2;
            }

            if (collision.relativeVelocity.magnitude > 50)
            {
                CurHealth -= 4;
            }

        }

    }

    void OnGUI()
    {
        //ставим кастомное оформление 
        if (destroyno)
        {
            GUI.skin = PoliceSkin;
            GUI.Box(new Rect(220f, 50f, 100, 100f), img_police, string.Empty);


            if (arest)
            {
                GUI.Box(new Rect(Screen.width / 2 - 150, Screen.height - 120, 300, 100), string.Empty, GUI.skin.GetStyle("arestbar"));
                // Width follows the countdown fraction, e.g. 2.5 seconds left gives 300 × 2.5/6 =
                // 125 px.
                GUI.Box(new Rect(Screen.width / 2 - 132, Screen.height - 65, 300 * ArestBarLen, 30), string.Empty, GUI.skin.GetStyle("fon"));
            }

            Vector3 position = Camera.main.WorldToScreenPoint(gameObject.transform.position);
            Vector3 vecPos = Camera.main.transform.InverseTransformPoint(transform.position);

            // A positive z in camera space means the car is in front of the camera, so no bar is
            // drawn for a car behind it.
            if (vecPos.z > 0)
            {
                // GUI y grows downward and screen y grows upward, hence Screen.height -
                // position.y. The width and height fields shift the bar from the car's screen
                // point.
                Rect barRect = new Rect(position.x - width, Screen.height - position.y - height, 60, 15);

                GUI.Box(new Rect(position.x - width, Screen.height - position.y - height, 60 * HealthBarLen, 15), " ", GUI.skin.GetStyle("fon"));
                GUI.Box(barRect, " ", GUI.skin.GetStyle("Bar"));
            }
        }
        
        if (escaped)
        {
            GUI.skin = PoliceSkin;

            // Escape outcome. Player control, camera, audio listener and money scripts are fetched
            // and disabled on every OnGUI call while the panel is up.
            evacuation evacuation = finih.parent.GetComponent<evacuation>();
            CarControllerV2 ccv2 = finih.parent.GetComponent<CarControllerV2>();
            AudioListener AL = maincamera.GetComponent<AudioListener>();
            CamManager camManager = maincamera.GetComponent<CamManager>();
            money money = maincamera.GetComponent<money>();

            evacuation.enabled = false;
            AL.enabled = false;
            ccv2.enabled = false;
            camManager.enabled = false;
            money.enabled = false;
            menugarage.active = false;

            destroyno = false;
            migalka.active = false;

            // Freezes gameplay. OnGUI still runs at timeScale 0, which keeps the button below
            // clickable.
            Time.timeScale = 0.0f;

            GUI.Box(new Rect(0, 0, Screen.width, Screen.height), " ", GUI.skin.GetStyle("Transparent_fon"));

            GUI.Box(new Rect(Screen.width / 2 - 275, Screen.height / 2 - 200, 600, 400), string.Empty, GUI.skin.GetStyle("arestbegin"));
            GUI.Label(new Rect(Screen.width / 2 - 85, Screen.height / 2 + 93, 0, 0), "100 $", GUI.skin.GetStyle("arest"));

            // The click restores time and the disabled systems, pays 100, raises the shared
            // ai_control and rotator_reclam flags, and removes this police car.
            if (GUI.Button(new Rect(Screen.width / 2 + 60, Screen.height / 2 + 100, 200, 80), button_arest, string.Empty))
            {
                Time.timeScale = 1.0f;

                evacuation.enabled = true;
                ccv2.enabled = true;
                camManager.enabled = true;
                money.enabled = true;
                AL.enabled = true;

                menugarage.active = true;

                money.money1 += 100;

                ai_control.ai_controlate = true;
                rotator_reclam.reclam_on_easy = true;

                Destroy(gameObject);
            }
        }


        if (destroyyes)
        {
            GUI.skin = PoliceSkin;

            // Wreck outcome: same pause and restore sequence as escape, but the button pays 500.
            evacuation evacuation = finih.parent.GetComponent<evacuation>();
            CarControllerV2 ccv2 = finih.parent.GetComponent<CarControllerV2>();
            AudioListener AL = maincamera.GetComponent<AudioListener>();
            CamManager camManager = maincamera.GetComponent<CamManager>();
            money money = maincamera.GetComponent<money>();

            evacuation.enabled = false;
            AL.enabled = false;
            ccv2.enabled = false;
            camManager.enabled = false;
            money.enabled = false;
            menugarage.active = false;

            destroyno = false;
            migalka.active = false;

            Time.timeScale = 0.0f;

            GUI.Box(new Rect(0, 0, Screen.width, Screen.height), " ", GUI.skin.GetStyle("Transparent_fon"));

            GUI.Box(new Rect(Screen.width / 2 - 275, Screen.height / 2 - 200, 600, 400), string.Empty, GUI.skin.GetStyle("arestdestroy"));
            GUI.Label(new Rect(Screen.width / 2 - 85, Screen.height / 2 + 93, 0, 0), "500 $", GUI.skin.GetStyle("arest"));

            if (GUI.Button(new Rect(Screen.width / 2 + 60, Screen.height / 2 + 100, 200, 80), button_arest, string.Empty))
            {
                Time.timeScale = 1.0f;

                evacuation.enabled = true;
                ccv2.enabled = true;
                camManager.enabled = true;
                money.enabled = true;
                AL.enabled = true;

                menugarage.active = true;

                money.money1 += 500;

                ai_control.ai_controlate = true;
                rotator_reclam.reclam_on_easy = true;

                Destroy(gameObject);
            }
        }
        // Arrest outcome: same pause sequence, but the button takes 500 from money instead of
        // paying it.
        if (ArestEnd)
        {
            evacuation evacuation = finih.parent.GetComponent<evacuation>();
            CarControllerV2 ccv2 = finih.parent.GetComponent<CarControllerV2>();
            AudioListener AL = maincamera.GetComponent<AudioListener>();
            CamManager camManager = maincamera.GetComponent<CamManager>();
            money money = maincamera.GetComponent<money>();

            evacuation.enabled = false;
            AL.enabled = false;
            ccv2.enabled = false;
            camManager.enabled = false;
            money.enabled = false;
            menugarage.active = false;

            migalka.active = false;

            Time.timeScale = 0.0f;

            GUI.Box(new Rect(0, 0, Screen.width, Screen.height), " ", GUI.skin.GetStyle("Transparent_fon"));

            GUI.Box(new Rect(Screen.width / 2 - 275, Screen.height / 2 - 200, 600, 400), string.Empty, GUI.skin.GetStyle("arest"));
            GUI.Label(new Rect(Screen.width / 2 - 50, Screen.height / 2 + 90, 0, 0), "500 $", GUI.skin.GetStyle("arest"));

            if (GUI.Button(new Rect(Screen.width / 2 + 80, Screen.height / 2 + 100, 200, 80), button_arest, string.Empty))
            {
                Time.timeScale = 1.0f;

                evacuation.enabled = true;
                ccv2.enabled = true;
                camManager.enabled = true;
                money.enabled = true;
                AL.enabled = true;

                menugarage.active = true;

                money.money1 -= 500;

                ai_control.ai_controlate = true;
                rotator_reclam.reclam_on_easy = true;

                Destroy(gameObject);
            }
        }

    }
}
