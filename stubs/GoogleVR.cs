// Stand-in for the Google VR (Cardboard) SDK parts that src/ does not hold: only the members that
// the scripts use. The real head drives the camera from the phone's sensors; this one keeps its flags.
using UnityEngine;

public class GvrHead : MonoBehaviour
{
    public bool trackRotation;
    public bool trackPosition;
}

namespace Gvr.Internal
{
    class ControllerState
    {
    }
}
