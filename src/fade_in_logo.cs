/*
 * Shows a centred logo with a "Loading, Please wait" box. Both are drawn at a shared alpha that
 * rises or falls by fadeSpeed per second. Start begins transparent and fades in, reaching full
 * opacity in about 3.3 seconds at 0.3.
 */
using UnityEngine;
using System;

[Serializable]
public class fade_in_logo : MonoBehaviour
{

	public Texture2D fadeOutTexture;
	public float fadeSpeed = 0.3f;
	
	public int drawDepth = -1000;

	
	private float alpha = 1.0f;
	
	private int fadeDir = -1;
	
	public GUISkin skin;
	
    public virtual void OnGUI ()
    {
		// Adds here, so fadeDir 1 makes the logo more opaque, the reverse of the full-screen
		// fader.
		alpha += (fadeDir * fadeSpeed) * Time.deltaTime;	
		alpha = Mathf.Clamp01(alpha);		
		
		Color cor = GUI.color;
		cor.a = alpha;
		GUI.color = cor;
		GUI.depth = drawDepth;
		

		GUI.DrawTexture(new Rect(Screen.width / 2 - (fadeOutTexture.width / 2), Screen.height / 2 - (fadeOutTexture.height / 2), fadeOutTexture.width, fadeOutTexture.height), fadeOutTexture);

		 GUI.skin = skin;	

        // GUI.color was set above, so the box fades along with the logo. Example: on an
        // 800-pixel-high screen the box top is at 600.
        GUI.Box(new Rect(Screen.width / 2 - (300 / 2),
                         Screen.height - (Screen.height / 4),
                         300,
                         50), "Loading, Please wait");		
    }
	
	public virtual void fadeIn ()
	{
		fadeDir = 1;		
	}
	
	public virtual void fadeOut ()
	{
		fadeDir = -1;	
	}
	
    public virtual void Start ()
    {
        alpha = 0;
		
		fadeIn();
    }
}
