/*
 * Runs on the server only and, every frame, checks fifteen spawn points, asking each point with no
 * live monster to create one over the network. Each spawn point owns its monster: spawn_monstro
 * sets monstro_online to true. When the instance is destroyed and respawn_automatico is on,
 * spawn's own Update clears the flag FrequenciaRespawn seconds later. This loop then fills the
 * slot again.
 */
using System;
using UnityEngine;

[Serializable]
public class spawn_area_01 : MonoBehaviour
{
    /// <summary>
    /// Fifteen slots are set in the inspector, and any of them may be left empty because each check
    /// tests the reference first. Adding a slot needs both a new field and a matching check in
    /// Update.
    /// </summary>
    public GameObject monstro_01_spawnPoint;
	public GameObject monstro_02_spawnPoint;
	public GameObject monstro_03_spawnPoint;
	public GameObject monstro_04_spawnPoint;
	public GameObject monstro_05_spawnPoint;
	public GameObject monstro_06_spawnPoint;
	public GameObject monstro_07_spawnPoint;
	public GameObject monstro_08_spawnPoint;
	public GameObject monstro_09_spawnPoint;
	public GameObject monstro_10_spawnPoint;
	public GameObject monstro_11_spawnPoint;
	public GameObject monstro_12_spawnPoint;
	public GameObject monstro_13_spawnPoint;
	public GameObject monstro_14_spawnPoint;
	public GameObject monstro_15_spawnPoint;
	
	
	public virtual void  Update (){
	
	// Clients skip the whole block, so only the server calls Network.Instantiate. The legacy
	// networking layer then replicates each spawned monster to connected clients.
	if(Network.peerType == NetworkPeerType.Server)
	{
		// The Unity bool test skips unassigned or destroyed points. Each point also needs a spawn
		// component, or GetComponent returns null and the field read throws. Every empty point is
		// refilled on the same frame, so the checks run in slot order.
		if(monstro_01_spawnPoint && 
		!monstro_01_spawnPoint.GetComponent<spawn>().monstro_online)
		monstro_01_spawnPoint.GetComponent<spawn>().spawn_monstro();
	
		// After a monster dies, monstro_online stays true until its respawn delay ends, so the
		// slot is skipped during that time. If respawn_automatico is off, the flag never clears
		// and the slot is never filled again.
		if(monstro_02_spawnPoint && 
		!monstro_02_spawnPoint.GetComponent<spawn>().monstro_online)
		monstro_02_spawnPoint.GetComponent<spawn>().spawn_monstro();
		
		if(monstro_03_spawnPoint && 
		!monstro_03_spawnPoint.GetComponent<spawn>().monstro_online)
		monstro_03_spawnPoint.GetComponent<spawn>().spawn_monstro();
		
		if(monstro_04_spawnPoint && 
		!monstro_04_spawnPoint.GetComponent<spawn>().monstro_online)
		monstro_04_spawnPoint.GetComponent<spawn>().spawn_monstro();
		
		if(monstro_05_spawnPoint && 
		!monstro_05_spawnPoint.GetComponent<spawn>().monstro_online)
		monstro_05_spawnPoint.GetComponent<spawn>().spawn_monstro();
		
		if(monstro_06_spawnPoint && 
		!monstro_06_spawnPoint.GetComponent<spawn>().monstro_online)
		monstro_06_spawnPoint.GetComponent<spawn>().spawn_monstro();
		
		if(monstro_07_spawnPoint && 
		!monstro_07_spawnPoint.GetComponent<spawn>().monstro_online)
		monstro_07_spawnPoint.GetComponent<spawn>().spawn_monstro();
		
		if(monstro_08_spawnPoint && 
		!monstro_08_spawnPoint.GetComponent<spawn>().monstro_online)
		monstro_08_spawnPoint.GetComponent<spawn>().spawn_monstro();
		
		if(monstro_09_spawnPoint && 
		!monstro_09_spawnPoint.GetComponent<spawn>().monstro_online)
		monstro_09_spawnPoint.GetComponent<spawn>().spawn_monstro();
		
		if(monstro_10_spawnPoint && 
		!monstro_10_spawnPoint.GetComponent<spawn>().monstro_online)
		monstro_10_spawnPoint.GetComponent<spawn>().spawn_monstro();
		
		if(monstro_11_spawnPoint && 
		!monstro_11_spawnPoint.GetComponent<spawn>().monstro_online)
		monstro_11_spawnPoint.GetComponent<spawn>().spawn_monstro();
		
		if(monstro_12_spawnPoint && 
		!monstro_12_spawnPoint.GetComponent<spawn>().monstro_online)
		monstro_12_spawnPoint.GetComponent<spawn>().spawn_monstro();
		
		if(monstro_13_spawnPoint && 
		!monstro_13_spawnPoint.GetComponent<spawn>().monstro_online)
		monstro_13_spawnPoint.GetComponent<spawn>().spawn_monstro();
		
		if(monstro_14_spawnPoint && 
		!monstro_14_spawnPoint.GetComponent<spawn>().monstro_online)
		monstro_14_spawnPoint.GetComponent<spawn>().spawn_monstro();

		if(monstro_15_spawnPoint && 
		!monstro_15_spawnPoint.GetComponent<spawn>().monstro_online)
		monstro_15_spawnPoint.GetComponent<spawn>().spawn_monstro();
		
	}
	}
	
}
