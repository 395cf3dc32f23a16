/*
 * Swaps the renderer's main texture every delay seconds, cycling through textures.
 */
using UnityEngine;

public class loop_texturas : MonoBehaviour
{
    
    public Texture2D[] textures;
    public float delay  = 1f;
    private int textureCounter = 0;
    
	public void Start ()
	{
	InvokeRepeating("CycleTextures", delay, delay);
	}
	
	public void CycleTextures ()
    {       
    // Increments before use, so with three textures the order is 1, 2, 0, 1.
    textureCounter = (textureCounter + 1) % textures.Length;    
    GetComponent<Renderer>().material.mainTexture = textures[textureCounter];
    }
}
