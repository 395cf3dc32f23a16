/*
 * Each OnGUI pass covers the whole screen with fadeOutTexture at GUI depth drawDepth.
 */
using UnityEngine;

public class FADE_RED_SCREEN : MonoBehaviour 
{
	
	public Texture2D fadeOutTexture;

	public int drawDepth = -1000;

	private float alpha = 1.0f;

	void OnGUI ()
	{
		
		GUI.depth = drawDepth;

		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), fadeOutTexture);

	}
}
