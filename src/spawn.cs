using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class spawn : MonoBehaviour
{
    /// <summary>
    /// While true, spawn_area_01 will not spawn here again; only the respawn coroutine clears it.
    /// </summary>
    public bool monstro_online;
    public GameObject monstro_modelo;
    public GameObject monstro_modelo_instanciado;
	
	//Tempo entre respawn em segundos
	public float FrequenciaRespawn = 3;
	
	//Dar respawn automatico?
	public bool respawn_automatico = true;
	
	//Se true, permite resetar o respawn
	public bool pode_resetar_monstro_online;
	
	
	public virtual void  spawn_monstro (){
		// Network.Instantiate with group 0 creates the monster on every connected peer, not just
		// locally.
		monstro_modelo_instanciado = (GameObject)Network.Instantiate(monstro_modelo, transform.position, transform.rotation, 0);
		monstro_online = true;
		// Arms Update to watch for this monster's death.
		pode_resetar_monstro_online = true;
	}
	
	public virtual void  Update (){
		
		//Spawn Dinamico do Monstro, inicializado quando esta morto e pode_resetar eh true
		if((monstro_modelo_instanciado == null) && pode_resetar_monstro_online)
		{
			StartCoroutine (resetar_monstro_online());
			pode_resetar_monstro_online = false;
		}
	}
	
	public virtual IEnumerator  resetar_monstro_online (){
		
		//Respawn Automatico On
		if(respawn_automatico)
		{
			yield return new WaitForSeconds (FrequenciaRespawn);
			// After FrequenciaRespawn seconds (3 by default) the point counts as empty and the
			// area spawns again on its next server Update.
			monstro_online=false;
		}
	}
	
	
}
