/*
 * Draws textura at native size, centred; a 200 by 100 texture on an 800 by 600 screen with zero
 * offsets lands at 300, 250.
 */
using UnityEngine;

public class logo_script1 : MonoBehaviour
{
    public Texture2D textura;
    public float  pos_x;
    public float pos_y;
	public void OnGUI ()
	{

	GUI.DrawTexture (new Rect( Screen.width / 2 - textura.width / 2 - pos_x,
			                       Screen.height / 2 - textura.height / 2 - pos_y,
			                       textura.width, textura.height),
			                   textura);	
		
	
	}
}
