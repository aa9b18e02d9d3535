using UnityEngine;

public class GyroCheck : MonoBehaviour {

    /// <summary>
    /// Must be assigned in the inspector or Start throws on a gyroscope device.
    /// </summary>
    public GvrHead GVRScript;

	// Use this for initialization
	void Start () {
        // Without a gyroscope both tracking flags keep their existing values.
        if (SystemInfo.supportsGyroscope)
        {
           GVRScript.trackPosition = true;
           GVRScript.trackRotation = true;
        }
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
