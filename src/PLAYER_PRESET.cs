/*
 * Sets up a networked player through the legacy NetworkView API and relays its shots to all peers.
 * On Start, the server's own instance spawns objeto across the network. The owning instance
 * enables its local controls, builds a display name from the saved preference, and sends it by a
 * buffered RPC so that late joiners receive it too. Each FUNCAO_TIRO method, when called on the
 * owner, asks every peer to run the matching RPC coroutine, which waits 0.1 seconds and then
 * spawns effects at muzzle_point locally.
 */
using UnityEngine;
using System.Collections;

public class PLAYER_PRESET : MonoBehaviour {

public GameObject objeto;
public GameObject seta_movimentadora;

public GameObject skill_01;
public GameObject muzzle_point;
public GameObject muzzle_flash;

public GameObject arma_atual;

public GameObject arma_01;
public GameObject arma_02;
public GameObject arma_03;

public GameObject som_tiro_01;
public GameObject som_tiro_02;
public GameObject som_tiro_03;

public string player_name_text = "";
public GameObject texto_01;
public GameObject texto_02;

public void Start() {
	
	// Only the owner's instance on the server spawns objeto, through Network.Instantiate in group
	// 0.
	//Istancia o personagem do jogador SÓ NO SERVIDOR>>
	if( Network.isServer )
		if( GetComponent<NetworkView>().isMine )
	  		Network.Instantiate( objeto, transform.position, transform.rotation, 0 );
	  //<<Istancia o personagem do jogador SÓ NO SERVIDOR
	  		
  	if (GetComponent<NetworkView>().isMine) {
  		seta_movimentadora.active = true;
  		skill_01.active = true;
  		
  		// This unbraced if governs the whole if/else below, so an empty saved name skips both
  		// branches and the line after sets "Player". A saved "Red" on a multiplayer host gives
  		// "Red (Game Host)".
  		if( !string.IsNullOrEmpty(PlayerPrefs.GetString("nome_player_salvo")) )
  		if( criar_conectar.MULTIPLAYER_PARTIDA && Network.isServer ){
  			player_name_text = PlayerPrefs.GetString("nome_player_salvo") + " (Game Host)";
  			Debug.Log( player_name_text );
  		}
  			else
  				player_name_text = PlayerPrefs.GetString("nome_player_salvo");
  
		if( string.IsNullOrEmpty(PlayerPrefs.GetString("nome_player_salvo")) ) player_name_text = "Player";
  		
		// AllBuffered runs the RPC on this sender as well and stores it for clients that connect
		// later.
		GetComponent<NetworkView>().RPC("RPC_SETAR_NOME_TEXT", RPCMode.AllBuffered, player_name_text );

	}
	
}

[RPC]
public void RPC_SETAR_NOME_TEXT( string player_name_text ){
	texto_01.GetComponent<GUIText>().text = player_name_text;
	texto_02.GetComponent<GUIText>().text = player_name_text;

	// The owner hides both labels showing its own name, so each player sees only other players'
	// names.
	if( GetComponent<NetworkView>().isMine ){
		texto_01.active = false;
		texto_02.active = false;
	}
}

public void FUNCAO_TIRO_01(){
	if (GetComponent<NetworkView>().isMine) {
		GetComponent<NetworkView>().RPC("RPC_TIRO_01", RPCMode.All);
	}
}

[RPC]
public IEnumerator RPC_TIRO_01() {
  	yield return new WaitForSeconds(0.1f);
  	GameObject muzzle_instanciada = (GameObject)Instantiate( muzzle_flash, muzzle_point.transform.position, muzzle_point.transform.rotation );
  	// Parenting the flash to the muzzle makes it follow the weapon as it moves.
  	muzzle_instanciada.transform.parent = muzzle_point.transform;
  	Instantiate( som_tiro_01, muzzle_point.transform.position, muzzle_point.transform.rotation );
}

public void FUNCAO_TIRO_02(){
	if (GetComponent<NetworkView>().isMine) {
		GetComponent<NetworkView>().RPC("RPC_TIRO_02", RPCMode.All);
	}
}

[RPC]
public IEnumerator RPC_TIRO_02() {
  	yield return new WaitForSeconds(0.1f);
  	// The second shot spawns only its sound and no muzzle flash.
  	Instantiate( som_tiro_02, muzzle_point.transform.position, muzzle_point.transform.rotation );
}

public void FUNCAO_TIRO_03(){
	if (GetComponent<NetworkView>().isMine) {
		GetComponent<NetworkView>().RPC("RPC_TIRO_03", RPCMode.All);
	}
}

[RPC]
public IEnumerator RPC_TIRO_03() {
  	yield return new WaitForSeconds(0.1f);
  	GameObject muzzle_instanciada = (GameObject)Instantiate( muzzle_flash, muzzle_point.transform.position, muzzle_point.transform.rotation );
  	muzzle_instanciada.transform.parent = muzzle_point.transform;
  	Instantiate( som_tiro_03, muzzle_point.transform.position, muzzle_point.transform.rotation );
}
}
