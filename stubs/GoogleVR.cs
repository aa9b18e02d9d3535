// Stand-in for the Google VR (Cardboard) SDK parts that src/ lacks: the head keeps its tracking
// flags and moves no camera.
using UnityEngine;

public class GvrHead : MonoBehaviour
{
    public bool trackRotation;
    public bool trackPosition;
}

namespace Gvr.Internal
{
    class ControllerState { }
}
