using UnityEngine;

public class new_check_switch : MonoBehaviour {

	// Set by switchbutton, which clears all ten check flags when switching to manual mode.
	public static bool switch_button_bool;
	public static bool check0_bool, check1_bool, check2_bool, check3_bool, check4_bool;
	public static bool check5_bool, check6_bool, check7_bool, check8_bool, check9_bool;
}
