/*
 * Draws text_loading, 512 by 100, just below screen centre on every GUI pass.
 */
using UnityEngine;

public class loadinOBJ : MonoBehaviour
{
    public Texture2D text_loading ;
    public bool loading ;
    
	
	public void OnGUI ()
	{

	GUI.DrawTexture (new Rect(Screen.width /2 - 250 + 4 , Screen.height /2 + 1 , 512 ,100),text_loading);

	}
}
