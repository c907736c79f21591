using UnityEngine;

public class Scroll_Mapping : MonoBehaviour {
	
	public float ScrollSpeed= 0.2f;
	private float Offset = 0f;
	
	// Update is called once per frame
	void Update () 
	{
			// At 0.2 the texture shifts one full width every five seconds.
			Offset += Time.deltaTime * ScrollSpeed;
			renderer.material.mainTextureOffset = new Vector2 (Offset, 0.01f);
	}
}
