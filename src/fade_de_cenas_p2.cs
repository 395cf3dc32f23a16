/*
 * Draws fadeOutTexture over the whole screen each GUI pass. Its alpha moves by fadeSpeed per
 * second in the direction set by fadeIn or fadeOut. Start begins fully opaque and fades toward
 * clear, which takes about 3.3 seconds at 0.3.
 */
using UnityEngine;
using System;

[Serializable]
public class fade_de_cenas_p2 : MonoBehaviour
{

	public Texture2D fadeOutTexture;
	public float fadeSpeed = 0.3f;
	
	public int drawDepth = -1000;

	
	private float alpha = 1.0f;
	
	private int fadeDir = -1;
	
    public virtual void OnGUI ()
    {

		// The subtraction means fadeDir 1 (fadeIn) lowers alpha and makes the texture clearer,
		// while -1 raises it.
		alpha -= (fadeDir * fadeSpeed) * Time.deltaTime;	
		alpha = Mathf.Clamp01(alpha);		
		
		Color cor = GUI.color;
		cor.a = alpha;
		GUI.color = cor;
		GUI.depth = drawDepth;
		

		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);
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
        alpha = 1;
		
		fadeIn();
    }
}
