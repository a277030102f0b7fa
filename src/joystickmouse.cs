using UnityEngine;

/// <summary>
/// Mouse-driven joystick; Genral sets joyR while a special move plays.
/// </summary>
public class joystickmouse : MonoBehaviour {

	public static bool joyR;
}
