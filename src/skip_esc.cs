/*
 * Draws a movie texture centred on screen on every GUI pass, with a "Press any key" box until a
 * key is pressed. The first key press hides the cursor, plays this object's animation, spawns the
 * fade prefab, and one second later loads scene index 1.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class skip_esc : MonoBehaviour
{
    public virtual void  pre_load_level (){}

    public GUISkin skin;
    public GUISkin skinLoading;
    
    public GameObject fade;
    
    public bool apertou;
    
    public AsyncOperation @async;
    public MovieTexture movie;
    
    // Use this for initialization
    public virtual void  Start (){
	apertou = false;
	}
	
	public virtual void  OnGUI (){
		GUI.DrawTexture (new Rect (Screen.width/2 - movie.width/2, Screen.height/2 - movie.height/2,
                                       movie.width, movie.height), movie);
		movie.Play();
		
		GUI.skin = skin;
		
		if( apertou == false )
		GUI.Box (new Rect (Screen.width/2 - 150,Screen.height - Screen.height / 4,300,50),"- Press any key -");
		
		GUI.skin = skinLoading;
		
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	
		if(Input.anyKey)
		{
			if(apertou == false)
			{
				// Set before the coroutine starts because a held key keeps Input.anyKey true on
				// later frames; the flag makes the sequence start only once.
				apertou = true;
				StartCoroutine (apertou_botao ());
			}
		}
	
	}
	
	public virtual IEnumerator  apertou_botao (){
		Cursor.visible = false;
		GetComponent<Animation>().Play();
		Instantiate(fade, transform.position, transform.rotation);
		yield return new WaitForSeconds(1);
		Application.LoadLevel (1);
	}
	public Texture2D logo_game;
	
	
}
