/*
 * Fades a full-screen texture from clear toward opaque, then after three seconds spawns
 * fade_parte_2 and destroys itself. OnGUI moves alpha in the direction held in fadeDir, which
 * fadeIn and fadeOut set.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class fade_de_cenas_p1 : MonoBehaviour
{

	public Texture2D fadeOutTexture;
	public float fadeSpeed = 0.3f;
	
	public int drawDepth = -1000;

	
	private float alpha = 1.0f;
	
	private int fadeDir = -1;
	
    public virtual void OnGUI ()
    {

		// With fadeDir 1, alpha rises. At 0.3 per second, full opacity takes about 3.3 s.
		alpha += (fadeDir * fadeSpeed) * Time.deltaTime;	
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
	
	public GameObject fade_parte_2;

    public virtual IEnumerator Start ()
    {
        // Start overrides the field's initial alpha of 1, so the fade begins from fully clear.
        alpha = 0;
		
		fadeIn();

		//Esperar 3 segundos
        yield return new WaitForSeconds(2 + 1);
		
		// After the wait, the next fade prefab is spawned and then this fader is removed.
		Instantiate(fade_parte_2);
        Destroy(gameObject);
    }
}
