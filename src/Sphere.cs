using UnityEngine;

public class Sphere : MonoBehaviour {

	// Set by switchbutton when the player switches to manual mode.
	public static bool manual_bool;
}
