using UnityEngine;

public class GoalKeeper_Script : MonoBehaviour {

	// RESTING comes first, so a new keeper starts at rest.
	public enum GoalKeeper_State { RESTING, GO_ORIGIN }
	public GoalKeeper_State state;

	Vector3 origin;

	// The keeper remembers where it starts
	void Start () {
		origin = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		// Sent back by Area_Script: stand at the start position again, then rest
		if(state==GoalKeeper_State.GO_ORIGIN){
			transform.position=origin;
			state=GoalKeeper_State.RESTING;
		}
	}
}
