/*
 * Delivers a trigger hit at most once. While a Player-tagged collider owned by this peer stays
 * inside, it can send "atacado_por_zombie_01", always sends mensagem_para_player, and can spawn
 * instanciar_obj at its position. It then clears pode_atacar and removes its SphereCollider.
 */
using UnityEngine;

public class PROJECTILES_ENEMY : MonoBehaviour {

public bool pode_atacar = true;
public bool dar_dano = false;
public bool explosao_ao_colidir = true;

public GameObject instanciar_obj;

public string mensagem_para_player;

public void Start () {
	pode_atacar = true;
}

public void OnTriggerStay ( Collider trigger ){
	if( trigger.gameObject.tag == "Player"){
		if( pode_atacar )
		if( trigger.gameObject.GetComponent<NetworkView>().isMine ){
		  if( dar_dano ) trigger.gameObject.SendMessage("atacado_por_zombie_01");
		  trigger.gameObject.SendMessage( mensagem_para_player );
		  if( explosao_ao_colidir ) Instantiate( instanciar_obj, gameObject.transform.position, gameObject.transform.rotation );
		    pode_atacar = false;
		    
		    Destroy (gameObject.GetComponent<SphereCollider>()) ;
	  	} 
	}
}
}
