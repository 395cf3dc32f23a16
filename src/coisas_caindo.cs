/*
 * Plays a random impact sound when this object hits something hard enough. It removes the object
 * two seconds after it enters a trigger tagged SoloAgua, spawning som_de_agua at that point.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class coisas_caindo : UnityEngine.MonoBehaviour{
public AudioClip[] audio_01;
public float FrequenciaAudio;
private float UltimoAudio;
public bool pode_cair_agua = true;
public GameObject som_de_agua;
public GameObject efeito_de_agua;
	public virtual	void	Start (){
		GetComponent<AudioSource>().enabled = true;
	}
	
	public virtual	void	OnCollisionEnter(Collision theCollision){
	if(theCollision.relativeVelocity.magnitude <= 1)return;
	// Rate limit: with FrequenciaAudio 0.5 and a last sound at 10.0, collisions before 10.5 stay
	// silent.
	if (Time.time <= FrequenciaAudio + UltimoAudio) return;
		GetComponent<AudioSource>().clip = audio_01[Random.Range(0,audio_01.Length)];
		GetComponent<AudioSource>().Play(); 
		UltimoAudio = Time.time;
	}

	public virtual	IEnumerator	OnTriggerEnter (Collider trigger){
	if (trigger.tag == "SoloAgua" && pode_cair_agua){
		Instantiate(som_de_agua,transform.position,Quaternion.identity);
		Debug.Log("OBJETO_CAIU_AGUA");
		UltimoAudio = Time.time;
		// Cleared so that a second water trigger during the two-second wait spawns no duplicate
		// sound.
		pode_cair_agua = false;
		yield return new WaitForSeconds(2);
		Destroy(gameObject);
		
	}
		
	}

}
