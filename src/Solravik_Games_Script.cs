/*
 * Draws textura at its own pixel size on every GUI pass, centred on screen and raised 10 pixels.
 */
using UnityEngine;

public class Solravik_Games_Script : MonoBehaviour {
	public Texture2D textura;
	
	public void OnGUI (){
		GUI.DrawTexture( new Rect( Screen.width/2-textura.width/2, Screen.height/2 - textura.height/2 - 10, textura.width, textura.height ), textura );
	}
}
