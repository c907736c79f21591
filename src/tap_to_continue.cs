/*
 * Draws a full-screen button that loads scene index 1 when tapped, with the "Tap to Continue"
 * label drawn both before and after it.
 */
using UnityEngine;

public class tap_to_continue : MonoBehaviour {

	public GUISkin contil;
	public GUIStyle style;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}




	void OnGUI()
	{
		
		GUI.Label(new Rect(Screen.width * 0.6f, Screen.height * 0.1f, Screen.width * 0.7f, Screen.height * 0.7f), "Tap to Continue",style);
		
		
		if(GUI.Button(new Rect(Screen.width * 0f,Screen.height * 0f,Screen.width * 1f,Screen.height * 1f),"Tap to Continue",contil.customStyles[0]))
		{
			
			Application.LoadLevel(1);
			
		}
		// IMGUI draws in call order, so drawing the label again keeps its text on top of the
		// button.
		GUI.Label(new Rect(Screen.width * 0.6f, Screen.height * 0.1f, Screen.width * 0.7f, Screen.height * 0.7f), "Tap to Continue",style);
		
	}
}
