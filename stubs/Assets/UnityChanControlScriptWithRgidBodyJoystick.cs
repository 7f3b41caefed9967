// Plain stand-in for the third-party walking controller on the player: the game only switches it
// on and off (enabled). No walking here; the host moves the player and delivers triggers.
using UnityEngine;

public class UnityChanControlScriptWithRgidBodyJoystick : MonoBehaviour
{
}
