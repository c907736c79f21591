using UnityEngine;

public class Area_Script : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	// Returns the GoalKeeper to the right position after leaving the field
	void OnTriggerExit(Collider coll){
		// Objects with either keeper tag need a GoalKeeper_Script component.
		if(coll.gameObject.tag=="GoalKeeper" || coll.gameObject.tag=="GoalKeeper_Oponent" ){
			coll.gameObject.GetComponent<GoalKeeper_Script>().state = GoalKeeper_Script.GoalKeeper_State.GO_ORIGIN;
					
		}
	}
}
