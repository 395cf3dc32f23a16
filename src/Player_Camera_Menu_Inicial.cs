/*
 * A menu-screen camera script that draws the logo only while no options or help screen is open;
 * Tirar_Logo and MostrarLogoMenu toggle it. Of its weapon and icon fields, only icone_armas is
 * read.
 */
using UnityEngine;

public class Player_Camera_Menu_Inicial : MonoBehaviour {

public Texture2D Inmysicty_Logo;
public bool logo = true;

public GameObject Arma_Besta_01;
public GameObject Arma_Marreta_01;
public GameObject Arma_Estilingue_01;
public GameObject Arma_12_01;

public AudioClip Escolheu_Besta;
public AudioClip Escolheu_Marreta;
public AudioClip Escolheu_Estilingue;
public AudioClip Escolheu_12;

public Texture2D icone_arma_escolhida;

public Texture2D icone_hammer;
public Texture2D icone_crossbow;
public Texture2D icone_slingshot;
public Texture2D icone_shotgun;

public bool icone_armas = false;

public void OnGUI () {
	
	if( logo && !Cenario_01.options && !Cenario_01.help ){
		
		// On a 1920x1080 screen the 1024x576 logo starts at x = 960-512-3 = 445 and y =
		// 540-480+100-22 = 138.
		GUI.DrawTexture( new Rect( Screen.width/2-512-3, Screen.height/2-480+100-22, 1024, 576 ), Inmysicty_Logo );
	}
	
	
	if( icone_armas ){
		// Lower GUI.depth draws in front, so once icone_armas is true this script's GUI is layered
		// above scripts at depth 0.
		GUI.depth = -1;
	}

}

public void Update () {
}

public void Tirar_Logo(){
	logo = false;
}

public void MostrarLogoMenu(){
	logo = true;
}
}
