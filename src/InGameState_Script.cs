using UnityEngine;

public class InGameState_Script : MonoBehaviour {

	// True while a goal is in progress; timeee lets the clock run on meanwhile.
	public static bool goal_score_bool;
}
