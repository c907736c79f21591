using UnityEngine;

public class OOP_manager : MonoBehaviour {

	/* Script responsible for calling the celebration animation */

	void Start () {

		// Initial invocation
		InvokeRepeating ("anim_play",0.1f, 2.3f);

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	// Method responsible for calling the celebration animation within a given time interval
	void anim_play(){
		
		animation.Play("celebration");
	}
}
