/*
 * Runs a start-screen menu drawn with immediate-mode GUI, kept as a small state machine of boolean
 * flags. Start launches a coroutine that sets pressioneEnter after 1.5 seconds, which shows a
 * single "Click" button. Clicking it swaps to the main buttons (Credits, Play, Options, Exit
 * Game), and Play swaps again to three map choices. OnGUI redraws every frame from whichever flags
 * are set, so panels whose flags are both true would draw together. Every button plays sombotao
 * through an AudioSource on the same object, which must exist.
 */
using UnityEngine;
using System.Collections;

public class MenuInicial : MonoBehaviour {
	public GUISkin customSkinMenu;
	public GUISkin customSkinMenuBoxes;
	public GUISkin exitgame;
	public int guiDepth;
	public Texture2D texturaFundo;
	public Texture2D texturacoolplace;
	public Texture2D texturaicemountains;
	public Texture2D texturavolcano;
	public bool pressioneEnter;
	public bool itensmenu;
	public bool escolhermaps;
	public bool fundo = true;
	public bool loading;
	public AudioClip sombotao;
	
	public void OnGUI (){
		
		GUI.skin = customSkinMenu;
			
		GUI.depth = guiDepth;
		
		if( fundo == true ){	
			// The 1024x576 background is centred and then shifted 52 pixels right; on a 1920x1080
			// screen x = 960-512+52 = 500 and y = 540-288 = 252.
			GUI.DrawTexture( new Rect( Screen.width/2-(1024/2)+52, Screen.height/2-(576/2), 1024, 576 ), texturaFundo );	
		}
			
		if( pressioneEnter == true ){
			// Credits later uses this exact rect; clearing pressioneEnter while setting itensmenu
			// keeps only one of the two drawn in a frame.
			if( GUI.Button( new Rect( Screen.width/2-(180/2), Screen.height/2+70+200 , 180, 60 ), "Click" ) ){
				GetComponent<AudioSource>().PlayOneShot( sombotao );
				
				pressioneEnter = false;
				itensmenu = true;
			}
		}
	
		if( itensmenu == true ){
		
			if( GUI.Button( new Rect( Screen.width/2-(180/2), Screen.height/2+70+200 , 180, 60 ), "Credits" ) ){
				GetComponent<AudioSource>().PlayOneShot( sombotao );
				Application.LoadLevel(1);
			}	
		
			if( GUI.Button( new Rect( Screen.width/2-(180/2)-190, Screen.height/2+70+200, 180, 60 ), "Play" ) ){
				GetComponent<AudioSource>().PlayOneShot( sombotao );
			
				itensmenu = false;
				escolhermaps = true;
				fundo = false;
			
				// Sends "desabilitarmesa" to every GameObject that FindObjectsOfType returns;
				// DontRequireReceiver lets objects without that method ignore it instead of
				// logging an error.
				GameObject[] objetos = FindObjectsOfType<GameObject>();
				for( int j = 0; j < objetos.Length; j++) {       
			         objetos[j].SendMessage("desabilitarmesa", SendMessageOptions.DontRequireReceiver);
			    }
			}
		
			if( GUI.Button( new Rect( Screen.width/2-(180/2)+190, Screen.height/2+70+200, 180, 60 ), "Options" ) ){
				GetComponent<AudioSource>().PlayOneShot( sombotao );
				Application.LoadLevel(2);
			}
			
			// The skin is switched here and left set; the assignment at the top of OnGUI restores
			// customSkinMenu on the next pass.
			GUI.skin = exitgame;
			if( GUI.Button( new Rect( Screen.width/2-(180/2), Screen.height/2+135+200, 180, 20 ), "Exit Game" ) ){
				GetComponent<AudioSource>().PlayOneShot( sombotao );
				Application.Quit();
			}
		}
		
		if( escolhermaps == true ){
		
			GUI.skin = customSkinMenuBoxes;
			// Back reloads scene index 0 and, unlike the other buttons, plays no click sound.
			if( GUI.Button( new Rect( 10, Screen.height-60-10, 110, 60 ), "Back" ) ) Application.LoadLevel(0);
		
			GUI.Box( new Rect( Screen.width/2-(250/2), Screen.height/2-(250/2), 250, 250 ), texturavolcano );
			if( GUI.Button( new Rect( Screen.width/2-250/2, Screen.height/2+250/2+7, 250, 40 ), "Volcano's Fury" ) ){
				GetComponent<AudioSource>().PlayOneShot( sombotao );
				
				// loading only enables the "Loading..." button drawn at the end of OnGUI; the
				// scene index passed to LoadLevel chooses the map.
				loading = true;
				Application.LoadLevel(5);
			}
			
			GUI.Box( new Rect( Screen.width/2-(250/2)-260, Screen.height/2-(250/2), 250, 250 ), texturacoolplace );
			if( GUI.Button( new Rect( Screen.width/2-250/2-260, Screen.height/2+250/2+7, 250, 40 ), "Cool Place" ) ){
				GetComponent<AudioSource>().PlayOneShot( sombotao );
				
				loading = true;
				Application.LoadLevel(3);
			}
			
			// The three 250-pixel boxes sit at centre, 260 pixels left and 260 pixels right
			// (125+10+125), which leaves 10-pixel gaps between them.
			GUI.Box( new Rect( Screen.width/2+(250/2)+10, Screen.height/2-(250/2), 250, 250 ), texturaicemountains );
			if( GUI.Button( new Rect( Screen.width/2+250/2+10, Screen.height/2+250/2+7, 250, 40 ), "Ice Mountains" ) ){
				GetComponent<AudioSource>().PlayOneShot( sombotao );
				
				loading = true;
				Application.LoadLevel(4);
			}
		}

		if( loading == true ){
			GUI.Button( new Rect( Screen.width/2-250/2, Screen.height/2-200, 250, 40 ), "Loading..." );
		}
	}
	
	public void Update () {		
	}
	
	/// <summary>
	/// Waits 1.5 seconds before the Click button appears; fundo starts true, so the background
	/// already shows during the wait.
	/// </summary>
	public IEnumerator umsegundo () {
		yield return new WaitForSeconds(1.5f);
		
		pressioneEnter = true;
	}
	
	public void Start () {
		Main ();
	}
	
	public void Main () {
		StartCoroutine(umsegundo ());
	}
}
