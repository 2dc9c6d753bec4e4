// Stand-in for Unity's Standard Assets scripts, only what src/ calls: the first-person input controller, which
// src/ only enables and disables, and the touch joystick, whose position a touch (here the host) sets.
using UnityEngine;

public class FPSInputController : MonoBehaviour { }

public class Joystick : MonoBehaviour
{
	public Vector2 position;
}
