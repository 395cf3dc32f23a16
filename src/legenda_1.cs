/*
 * Shows one subtitle and can hand off to the next. Both timers start together at Start. The text
 * appears after ativar_legenda_em seconds. After duracao_legenda seconds, proxima_legenda is
 * activated and this object deactivated, which ends this subtitle's OnGUI drawing.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class legenda_1 : MonoBehaviour
{
	public string texto_legenda = String.Empty;
	
	public float ativar_legenda_em = 5;
	
	public float duracao_legenda = 5.0f;
	
	public GameObject proxima_legenda = null;
	
	public bool legenda_ativa;
	
	public GUISkin customSkin;
	
    public virtual IEnumerator Start ()
    {
    	// Started without waiting, so the delay before showing the text runs alongside the wait
    	// below, not after it.
    	StartCoroutine(ativar_legenda_agora());
    	
        yield return new WaitForSeconds(duracao_legenda);
		
		// With no next subtitle set, this object stays active and keeps drawing its text.
		if(proxima_legenda)
		{
			proxima_legenda.SetActiveRecursively(true);
			
			this.gameObject.active = false;
		}
    }

    public virtual void OnGUI ()
    {
    	GUI.skin = customSkin;
    	
    	if(legenda_ativa == true)
    	{
	        // Centred box 600 pixels wide, with its top 87 pixels above the bottom edge of the
	        // screen.
	        GUI.Box(new Rect(Screen.width / 2 - (600/2), 
	        				Screen.height - 87,
	        				600,
	        				100),
	        				String.Empty + texto_legenda);
        }
    }	
    
    public virtual IEnumerator ativar_legenda_agora ()
    {
        yield return new WaitForSeconds(ativar_legenda_em);
        
        legenda_ativa = true;
    }    
}
