/*
 * Handles the main menu buttons: starting the video scene in VR, opening a store page and playing
 * a hover sound. Escape quits the app.
 */
using UnityEngine;
using UnityEngine.VR;

public class Menu : MonoBehaviour
{
    public AudioSource HoverSound;

	// Use this for initialization
	void Start () {
		
	}

    public void PlayVRScene()
    {
        // The 2D start path turns VR off, so it is turned back on with the cardboard device before
        // "Video" loads.
        if(VRSettings.enabled == false)
        {
            VRSettings.enabled = true;
            VRSettings.LoadDeviceByName("cardboard");
        }
            
        Application.LoadLevel("Video");
    }

    public void Rate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.paradise.island");
    }

    public void PlayHoverSound()
    {
        HoverSound.Play();
    }

    void Update()
    {
        // exit from game
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }
}
