/*
 * When a collider tagged "Player" enters this trigger, plays "Mover_Planta_01" and the
 * SomPlanta_01 clip at 0.8 volume.
 */
using UnityEngine;

public class MoverPlanta_01 : MonoBehaviour {
	public AudioClip SomPlanta_01;
	
	public void OnTriggerEnter ( Collider colisao ) {
		
		if ( colisao.gameObject.tag == "Player" ){
			GetComponent<Animation>().Play("Mover_Planta_01");
			GetComponent<AudioSource>().PlayOneShot( SomPlanta_01, 0.8f );
		}	
	}
}
