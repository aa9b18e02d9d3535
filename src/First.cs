/*
 * Picks the start menu by gyroscope support: "Menu" if present, otherwise "Menu2d" with VR turned
 * off.
 */
using UnityEngine;

public class First : MonoBehaviour {
    
    void Start ()
    {
        if (SystemInfo.supportsGyroscope)
        {
            Application.LoadLevel("Menu");
        }
        else
        {
            UnityEngine.VR.VRSettings.enabled = false;
            Application.LoadLevel("Menu2d");
        }
    }
}
