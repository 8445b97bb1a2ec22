/*
 * Static ai_controlate flag shared across scripts, set true on start.
 */
using UnityEngine;

public class ai_control : MonoBehaviour {

    public static bool ai_controlate;

    void Start()
    {
        ai_controlate = true;
    }
}
