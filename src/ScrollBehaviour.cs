/*
 * Scrolls a texture on the renderer's material at materialIndex, moving its offset by a fifth of
 * uvAnimationRate per second, even while the renderer is hidden.
 */
using UnityEngine;

public class ScrollBehaviour : MonoBehaviour
{
	public Vector2 uvAnimationRate = new Vector2( 1.0f, 0.0f );
	public string textureName = "_MainTex";
	
	Vector2 uvOffset = Vector2.zero;
	public int materialIndex;
	
	void LateUpdate() 
	{	
		uvOffset += ( uvAnimationRate * 0.2f * Time.deltaTime );
		if( renderer.enabled )
		{
			renderer.materials[ materialIndex ].SetTextureOffset( textureName, uvOffset );
		}
	}
}
