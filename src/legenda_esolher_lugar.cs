/*
 * Chained caption like the centred variant, but the 600 by 100 box sits near the bottom of the
 * screen and is shifted by lugar_x and lugar_y.
 */
using UnityEngine;
using System.Collections;

public class legenda_esolher_lugar : MonoBehaviour
{
    public string texto_legenda  = "";
    public float ativar_legenda_em = 5;
    public float duracao_legenda  = 5;
    public GameObject proxima_legenda ;
    public bool legenda_ativa  = false;
    public GUISkin customSkin  = null;
    public float lugar_y ;
    public float lugar_x ;
    
	public IEnumerator Start ()
	{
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
    // On a 1920 by 1080 screen with both offsets at zero the box starts at x 660, y 993; positive
    // offsets move it right and down.
    if (legenda_ativa) GUI.Box(new Rect(Screen.width / 2 - 300 + lugar_x  , Screen.height  - 87 + lugar_y ,   600 , 100), "" +texto_legenda);
    }
    }

    public IEnumerator ativar_legenda_agora ()
    {
    yield return new WaitForSeconds (ativar_legenda_em);
    legenda_ativa = true;   	
    }
}
