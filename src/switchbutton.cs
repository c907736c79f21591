using UnityEngine;

public class switchbutton : MonoBehaviour {
	private int touchCount;
	public GUITexture switch_ply;
	private Touch touch;

	private bool switch_once_bool;

	// Use this for initialization
	void Start () {
		switch_once_bool=true;
	}
	
	// Update is called once per frame
	void Update () {
		touchCount = Input.touchCount; 
		bool on_button=false;
	
		// Now we will loop through every finger
		for (int i=0; i<touchCount; i++) {
			// We must cache the Touch to avoid fetching it every time.
			touch = Input.GetTouch (i);
			
			//Hit test with the gui texture (all you have to do, after the one above)
			if (switch_ply.HitTest (touch.position))
			{
				on_button=true;
				
				// Fires only on the first frame a finger is over the button; the flag rearms once
				// no finger is over it, so holding the button does not re-trigger the switch
				// every frame.
				if(switch_once_bool==true)
				{
					Sphere.manual_bool=true;
					new_check_switch.switch_button_bool=true;
					
					// All ten check flags are cleared together when switching to manual mode.
					new_check_switch.check0_bool=false;
					new_check_switch.check1_bool=false;
					new_check_switch.check2_bool=false;
					new_check_switch.check3_bool=false;
					new_check_switch.check4_bool=false;
					new_check_switch.check5_bool=false;
					new_check_switch.check6_bool=false;
					new_check_switch.check7_bool=false;
					new_check_switch.check8_bool=false;
					new_check_switch.check9_bool=false;
					switch_once_bool=false;
				}
			}
		}
		if(!on_button)
		{
			switch_once_bool=true;
		}
	}
}
