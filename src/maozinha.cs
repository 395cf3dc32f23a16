/*
 * Raycasts from the mouse each frame and sets the shared mao flag when it hits, within 4 units, a
 * rigidbody not tagged Monstro, Player or Igonorar_Maozinha; OnGUI then draws the hand icon at
 * screen centre.
 */
using UnityEngine;

public class maozinha : MonoBehaviour
{
    public static bool mao ;
    public Texture2D mao_tex ;
    public Texture2D mao_tex_fechada ;

	public void Start ()
	{
	mao = false;
	}
	
	public void Update ()
	{
	Ray ray  = Camera.main.ScreenPointToRay(Input.mousePosition);
    var hit  = new RaycastHit();
    if (Physics.Raycast(ray, out hit, 4f) && 
        hit.rigidbody != null && 
        hit.transform.tag != "Monstro" && 
        hit.transform.tag != "Player" && 
        hit.transform.tag != "Igonorar_Maozinha")
    mao = true;
    else
    mao = false;
	}
	
	public void OnGUI ()
    {
    {
    // Hidden while Cenario_01.menu is true.
    if (mao && !Cenario_01.menu)
    {
    GUI.DrawTexture (new Rect (Screen.width / 2 - mao_tex.width / 2, Screen.height / 2 - mao_tex.height / 2, mao_tex.width, mao_tex.height), mao_tex);
	}
	}
	}
}
