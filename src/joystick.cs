using UnityEngine;

/// <summary>
/// On-screen joystick; Genral sets joyR while a special move plays.
/// </summary>
public class joystick : MonoBehaviour {

	public static bool joyR;
}
