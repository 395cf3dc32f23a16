/*
 * Shows a centred caption box after a delay, then after a separate duration hands over to the next
 * caption object and deactivates itself, so captions can be chained.
 */
using UnityEngine;
using System.Collections;

public class legenda_2 : MonoBehaviour
{
    public string texto_legenda  = "";
    public float ativar_legenda_em = 5;
    public float duracao_legenda  = 5;
    public GameObject proxima_legenda ;
    public bool legenda_ativa  = false;
    public GUISkin customSkin  = null;
    
	public IEnumerator Start ()
	{
	// Both waits start together, so duracao_legenda counts from Start, not from when the caption
	// appears.
	StartCoroutine(ativar_legenda_agora());
    yield return new WaitForSeconds (duracao_legenda);
    if (proxima_legenda)
    {
    proxima_legenda.SetActiveRecursively(true);
    this.gameObject.active= false;
    }   	
	}
	
	public void OnGUI ()
    {
    {
    GUI.skin = customSkin;
    if (legenda_ativa) GUI.Box(new Rect(Screen.width / 2 - 300 , Screen.height / 2 - 50 ,  600 , 100), "" +texto_legenda);
    }
    }

    public IEnumerator ativar_legenda_agora ()
    {
    yield return new WaitForSeconds (ativar_legenda_em);
    legenda_ativa = true;   	
    }
}
