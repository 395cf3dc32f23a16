/*
 * Parents the camera each frame under the object named "Player(Clone)", draws a logo while no
 * options or help screen is open, and swaps among four weapons on buttons "1" to "4". Each key
 * activates its weapon, plays its draw animation and pick sound, and deactivates the other three.
 * A key is ignored if its own weapon is unset, but the other three weapons must then be set.
 * Tirar_Logo and MostrarLogoMenu toggle the logo, and noAr forces the fourth weapon.
 */
using UnityEngine;

public class Player_Camera : MonoBehaviour {

public Texture2D Inmysicty_Logo;
public bool logo = true;

public float lugar_y = 0;

public GameObject Arma_Besta_01;
public GameObject Arma_Marreta_01;
public GameObject Arma_Estilingue_01;
public GameObject Arma_12_01;

public AudioClip Escolheu_Besta;
public AudioClip Escolheu_Marreta;
public AudioClip Escolheu_Estilingue;
public AudioClip Escolheu_12;

public void OnGUI () {
	
	if( logo )
	if( !Cenario_01.options )
	if( !Cenario_01.help )
		  GUI.DrawTexture( new Rect( Screen.width/2-(1024/2)+ 4 , Screen.height/2-(1024/2)+ 20 - lugar_y , 1024 , 1024 ) , Inmysicty_Logo );
	
	
}

public bool icone_armas = false;

public void Update () {
	
	// GameObject.Find runs every frame; if no such object exists, the camera keeps its current
	// parent.
	GameObject jogador = GameObject.Find("Player(Clone)");
	if (jogador) transform.parent = jogador.transform;

	if(Input.GetButtonDown("1")){
		if( Arma_Marreta_01 ){
			Arma_Marreta_01.SetActiveRecursively(true);
			Arma_Marreta_01.GetComponent<Animation>().Play("Puxar_Item");
			GetComponent<AudioSource>().PlayOneShot( Escolheu_Marreta, 0.8f );
			
			Arma_Besta_01.SetActiveRecursively(false);
			Arma_Estilingue_01.SetActiveRecursively(false);
			Arma_12_01.SetActiveRecursively(false);
		}
	}
	
	if(Input.GetButtonDown("2")){
		if( Arma_Besta_01 ){
			Arma_Besta_01.SetActiveRecursively(true);
			Arma_Besta_01.GetComponent<Animation>().Play("Puxar_Item");
			// Pick volumes differ per weapon: 0.8 for key 1, 0.4 for key 2, 0.2 for key 3 and 0.8
			// for key 4.
			GetComponent<AudioSource>().PlayOneShot( Escolheu_Besta, 0.4f );
			
			Arma_Marreta_01.SetActiveRecursively(false);
			Arma_Estilingue_01.SetActiveRecursively(false);
			Arma_12_01.SetActiveRecursively(false);
		}
	}
	
	if(Input.GetButtonDown("3")){
		if( Arma_Estilingue_01 ){
			Arma_Estilingue_01.SetActiveRecursively(true);
			Arma_Estilingue_01.GetComponent<Animation>().Play("Estilingue_01_Puxar");
			GetComponent<AudioSource>().PlayOneShot( Escolheu_Estilingue, 0.2f );
			
			Arma_Besta_01.SetActiveRecursively(false);
			Arma_Marreta_01.SetActiveRecursively(false);
			Arma_12_01.SetActiveRecursively(false);
		}
	}
	
	if(Input.GetButtonDown("4")){
		if( Arma_12_01 ){
			Arma_12_01.SetActiveRecursively(true);
			Arma_12_01.GetComponent<Animation>().Play("Arma_12_Puxar");
			GetComponent<AudioSource>().PlayOneShot( Escolheu_12, 0.8f );
			
			Arma_Besta_01.SetActiveRecursively(false);
			Arma_Marreta_01.SetActiveRecursively(false);
			Arma_Estilingue_01.SetActiveRecursively(false);
		}
	}

}

public void Tirar_Logo(){
	logo = false;
}

public void MostrarLogoMenu(){
	logo = true;
}

/// <summary>
/// Unlike the key handlers, noAr neither checks Arma_12_01 nor plays a sound, and it sets
/// icone_armas.
/// </summary>
public void noAr(){
	Arma_12_01.SetActiveRecursively(true);
	Arma_12_01.GetComponent<Animation>().Play("Arma_12_Puxar");
	Arma_Besta_01.SetActiveRecursively(false);
	Arma_Marreta_01.SetActiveRecursively(false);
	Arma_Estilingue_01.SetActiveRecursively(false);
	icone_armas = true;
}
}
