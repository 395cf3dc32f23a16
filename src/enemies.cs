/*
 * Runs a fixed 25-round enemy schedule for a networked match using Unity's legacy NetworkView RPC
 * system. Each frame, Update runs on the peer that owns this NetworkView. It compares the shared
 * DADOS_SERVIDOR.round with the waves flags, and the first time it sees a round from 1 to 25 it
 * broadcasts the matching Spawn_Wave_NN RPC to every peer with buffering, then marks that round as
 * sent. Each Spawn_Wave method spawns nothing except on the server. There it waits fifteen seconds
 * and then network-instantiates that round's prefabs at spawn_point, either half a second apart or
 * as pairs in the same frame. Start has to run before rounds advance, because it clears the flags
 * and sets the round counter back to 0.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class enemies : MonoBehaviour {
	/// <summary>
	/// Regular enemy prefabs. enemy_01 to enemy_04 each fill five rounds in a row (1–5, 7–11, 13–17
	/// and 19–23) with 3, 6, 9, 12 and 15 copies in that order. enemy_05 is used only in round 25,
	/// where 26 copies follow the last boss.
	/// </summary>
	public GameObject enemy_01;
	public GameObject enemy_02;
	public GameObject enemy_03;
	public GameObject enemy_04;
	public GameObject enemy_05;
	/// <summary>
	/// Boss prefabs, each spawned alone in one round: boss_01 in round 6, boss_02 in 12, boss_03 in
	/// 18 and boss_04 in 24. boss_05 opens round 25 ahead of its enemy_05 stream.
	/// </summary>
	public GameObject boss_01;
	public GameObject boss_02;
	public GameObject boss_03;
	public GameObject boss_04;
	public GameObject boss_05;
	/// <summary>
	/// Only this object's transform is used. Each spawn reads its position and rotation at the
	/// moment of instantiation, so moving the object during a wave moves every later spawn of that
	/// wave.
	/// </summary>
	public GameObject spawn_point;
	/// <summary>
	/// One flag per round at index round - 1, set once that round's RPC has been sent. Round keeps
	/// the same value for many frames, and the flag is what stops Update from sending the RPC again
	/// on each of them. Each index is read only after its round test passes, so the array needs an
	/// element for every round that is actually reached. Twenty-five elements cover every round
	/// Update handles.
	/// </summary>
	public bool[] waves;
	public GUISkin skin;
	
	/// <summary>
	/// Runs once when the component starts, before any Update, so no stale flag or round value from
	/// the inspector or an earlier match can suppress or trigger a wave.
	/// </summary>
	public virtual void  Start (){
		// Overwrites whatever the inspector stored in the array, but keeps its length. With an
		// empty array this loop does nothing, and Update then throws on the owning peer as soon as
		// round reaches 1, because waves[0] does not exist.
		for (var i = 0; i < waves.Length; i++) {
			waves[i] = false;
		}
		// The counter lives on DADOS_SERVIDOR rather than on this component, so this reset is seen
		// by all code that reads it. Round 0 matches none of the checks in Update, so nothing
		// spawns until something else sets round to 1.
		DADOS_SERVIDOR.round = 0;
	}
	
	/// <summary>
	/// The trigger side of the spawn system: this method only decides when to send each wave's RPC,
	/// and the RPC methods below do the spawning and timing.
	/// </summary>
	public virtual void  Update (){
		
		// Three gates apply here. Only the peer that owns this NetworkView sends waves, so each
		// RPC goes out once instead of once per player. Nothing is sent once VOCE_PERDEU is true,
		// and partida_encerrada_static must be exactly 0. If the owner is a client, AllBuffered
		// still delivers the call to the server, and the server is the only peer that spawns.
		if(this.GetComponent<NetworkView>().isMine && !DADOS_SERVIDOR.VOCE_PERDEU && DADOS_SERVIDOR.partida_encerrada_static == 0){
			// Each check pairs round N with waves[N - 1] and Spawn_Wave_NN. Example: with round =
			// 3 and waves[2] false, the third check sends Spawn_Wave_03 to all peers, this one
			// included, then sets waves[2]. On later frames waves[2] is true, so that check is
			// skipped. While round is 3 the other 24 checks never match. AllBuffered also stores
			// the call, so peers that connect later still receive it.
			if(DADOS_SERVIDOR.round == 1 && waves[0] == false){this.GetComponent<NetworkView>().RPC("Spawn_Wave_01", RPCMode.AllBuffered);waves[0] = true;}
			if(DADOS_SERVIDOR.round == 2 && waves[1] == false){this.GetComponent<NetworkView>().RPC("Spawn_Wave_02", RPCMode.AllBuffered);waves[1] = true;}
			if(DADOS_SERVIDOR.round == 3 && waves[2] == false){this.GetComponent<NetworkView>().RPC("Spawn_Wave_03", RPCMode.AllBuffered);waves[2] = true;}
			if(DADOS_SERVIDOR.round == 4 && waves[3] == false){this.GetComponent<NetworkView>().RPC("Spawn_Wave_04", RPCMode.AllBuffered);waves[3] = true;}
			if(DADOS_SERVIDOR.round == 5 && waves[4] == false){this.GetComponent<NetworkView>().RPC("Spawn_Wave_05", RPCMode.AllBuffered);waves[4] = true;}
			// Round 6 is the first boss round. The same pattern repeats every six rounds, with
			// bosses at 6, 12, 18 and 24, so adding or moving a round means renumbering both the
			// flag index and the method name together.
			if(DADOS_SERVIDOR.round == 6 && waves[5] == false){this.GetComponent<NetworkView>().RPC("Spawn_Wave_06", RPCMode.AllBuffered);waves[5] = true;}
			if(DADOS_SERVIDOR.round == 7 && waves[6] == false){this.GetComponent<NetworkView>().RPC("Spawn_Wave_07", RPCMode.AllBuffered);waves[6] = true;}
			if(DADOS_SERVIDOR.round == 8 && waves[7] == false){this.GetComponent<NetworkView>().RPC("Spawn_Wave_08", RPCMode.AllBuffered);waves[7] = true;}
			if(DADOS_SERVIDOR.round == 9 && waves[8] == false){this.GetComponent<NetworkView>().RPC("Spawn_Wave_09", RPCMode.AllBuffered);waves[8] = true;}
			if(DADOS_SERVIDOR.round == 10 && waves[9] == false){this.GetComponent<NetworkView>().RPC("Spawn_Wave_10", RPCMode.AllBuffered);waves[9] = true;}
			if(DADOS_SERVIDOR.round == 11 && waves[10] == false){this.GetComponent<NetworkView>().RPC("Spawn_Wave_11", RPCMode.AllBuffered);waves[10] = true;}
			if(DADOS_SERVIDOR.round == 12 && waves[11] == false){this.GetComponent<NetworkView>().RPC("Spawn_Wave_12", RPCMode.AllBuffered);waves[11] = true;}
			if(DADOS_SERVIDOR.round == 13 && waves[12] == false){this.GetComponent<NetworkView>().RPC("Spawn_Wave_13", RPCMode.AllBuffered);waves[12] = true;}
			if(DADOS_SERVIDOR.round == 14 && waves[13] == false){this.GetComponent<NetworkView>().RPC("Spawn_Wave_14", RPCMode.AllBuffered);waves[13] = true;}
			if(DADOS_SERVIDOR.round == 15 && waves[14] == false){this.GetComponent<NetworkView>().RPC("Spawn_Wave_15", RPCMode.AllBuffered);waves[14] = true;}
			if(DADOS_SERVIDOR.round == 16 && waves[15] == false){this.GetComponent<NetworkView>().RPC("Spawn_Wave_16", RPCMode.AllBuffered);waves[15] = true;}
			if(DADOS_SERVIDOR.round == 17 && waves[16] == false){this.GetComponent<NetworkView>().RPC("Spawn_Wave_17", RPCMode.AllBuffered);waves[16] = true;}
			if(DADOS_SERVIDOR.round == 18 && waves[17] == false){this.GetComponent<NetworkView>().RPC("Spawn_Wave_18", RPCMode.AllBuffered);waves[17] = true;}
			if(DADOS_SERVIDOR.round == 19 && waves[18] == false){this.GetComponent<NetworkView>().RPC("Spawn_Wave_19", RPCMode.AllBuffered);waves[18] = true;}
			if(DADOS_SERVIDOR.round == 20 && waves[19] == false){this.GetComponent<NetworkView>().RPC("Spawn_Wave_20", RPCMode.AllBuffered);waves[19] = true;}
			if(DADOS_SERVIDOR.round == 21 && waves[20] == false){this.GetComponent<NetworkView>().RPC("Spawn_Wave_21", RPCMode.AllBuffered);waves[20] = true;}
			if(DADOS_SERVIDOR.round == 22 && waves[21] == false){this.GetComponent<NetworkView>().RPC("Spawn_Wave_22", RPCMode.AllBuffered);waves[21] = true;}
			if(DADOS_SERVIDOR.round == 23 && waves[22] == false){this.GetComponent<NetworkView>().RPC("Spawn_Wave_23", RPCMode.AllBuffered);waves[22] = true;}
			if(DADOS_SERVIDOR.round == 24 && waves[23] == false){this.GetComponent<NetworkView>().RPC("Spawn_Wave_24", RPCMode.AllBuffered);waves[23] = true;}
			// Round 25 is the highest value checked. A round above 25, or below 1, sends no RPC,
			// so the schedule simply stops after this wave.
			if(DADOS_SERVIDOR.round == 25 && waves[24] == false){this.GetComponent<NetworkView>().RPC("Spawn_Wave_25", RPCMode.AllBuffered);waves[24] = true;}
		}
	}
	
	/// <summary>
	/// Runs on every peer, whether or not it owns the NetworkView.
	/// </summary>
	public virtual void  OnGUI (){
		// Sets the skin used by GUI calls made later in this pass. If skin is unassigned, Unity
		// uses its default skin.
		GUI.skin = skin;
		if(this.GetComponent<NetworkView>().isMine){}
	}

	//Inicio Waves
	[RPC]
	public virtual IEnumerator  Spawn_Wave_01 (){
		// Target of the buffered round-1 RPC. Clients fail this check and spawn nothing.
		// Network.Instantiate on the server already creates each enemy on every connected peer, so
		// a client that also instantiated would add its own networked copy.
		if(Network.isServer){
			// The fifteen-second lead is counted from when the server receives the RPC. For round
			// 1 the first enemy_01 appears at 15 s, and after two half-second waits the third
			// appears at 16 s.
			yield return new WaitForSeconds (15);
			// Every spawn in this class uses network group 0 and the spawn point's current
			// position and rotation, so all enemies of a wave start stacked at one place.
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
		}
	}


	/// <summary>
	/// Round 2: six enemy_01 one after another, each half a second apart after the 15 s lead. Five
	/// waits put the last one at 15 + 5 × 0.5 = 17.5 s.
	/// </summary>
	[RPC]
	public virtual IEnumerator  Spawn_Wave_02 (){
		if(Network.isServer){
			yield return new WaitForSeconds (15);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
		}
	}

	/// <summary>
	/// Round 3: nine enemy_01 spread over seven half-second waits, so the wave ends at 15 + 3.5 =
	/// 18.5 s.
	/// </summary>
	[RPC]
	public virtual IEnumerator  Spawn_Wave_03 (){
		if(Network.isServer){
			yield return new WaitForSeconds (15);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			// No wait separates these two calls, so both enemies appear in the same frame at the
			// same spot. This doubling is how the larger waves fit more enemies into fewer waits:
			// here 8 spawn moments carry 9 enemies.
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
		}
	}

	/// <summary>
	/// Round 4: twelve enemy_01 over nine half-second waits, so the last appears at 19.5 s.
	/// </summary>
	[RPC]
	public virtual IEnumerator  Spawn_Wave_04 (){
		if(Network.isServer){
			yield return new WaitForSeconds (15);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			// First of two same-frame pairs, coming after the fifth and seventh waits. Ten spawn
			// moments carry the twelve enemies.
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
		}
	}

	/// <summary>
	/// Round 5 closes the enemy_01 tier. Rounds 1 to 5 together produce 3 + 6 + 9 + 12 + 15 = 45
	/// enemy_01.
	/// </summary>
	[RPC]
	public virtual IEnumerator  Spawn_Wave_05 (){
		if(Network.isServer){
			// Eleven half-second waits follow this lead, so the fifteenth enemy appears 20.5 s
			// after the RPC arrives.
			yield return new WaitForSeconds (15);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			// Each of the three same-frame pairs in this wave, here and below, lands in one frame.
			// The three pairs turn 12 spawn moments into 15 enemies.
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
		}
	}

	/// <summary>
	/// Round 6: a single boss_01 after the usual 15 s lead, with no regular enemies alongside it.
	/// </summary>
	[RPC]
	public virtual IEnumerator  Spawn_Wave_06 (){
		if(Network.isServer){
			yield return new WaitForSeconds (15);
			Network.Instantiate(boss_01, spawn_point.transform.position, spawn_point.transform.rotation, 0);
		}
	}

	/// <summary>
	/// Round 7 starts the enemy_02 tier with the same shape as round 1: three spawns half a second
	/// apart, starting at 15 s.
	/// </summary>
	[RPC]
	public virtual IEnumerator  Spawn_Wave_07 (){
		if(Network.isServer){
			yield return new WaitForSeconds (15);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			// Nothing follows this last wait, so it only keeps the method running half a second
			// longer and adds no enemy.
			yield return new WaitForSeconds (0.5f);
		}
	}

	/// <summary>
	/// Round 8 has the shape of round 2, using enemy_02: six spawns, the last at 17.5 s.
	/// </summary>
	[RPC]
	public virtual IEnumerator  Spawn_Wave_08 (){
		if(Network.isServer){
			yield return new WaitForSeconds (15);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
		}
	}

	/// <summary>
	/// Round 9 has the shape of round 3: nine enemy_02 with one same-frame pair, ending at 18.5 s.
	/// </summary>
	[RPC]
	public virtual IEnumerator  Spawn_Wave_09 (){
		if(Network.isServer){
			yield return new WaitForSeconds (15);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			// Same-frame pair: the sixth and seventh enemy_02 appear together at 17.5 s.
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
		}
	}

	/// <summary>
	/// Round 10 has the shape of round 4: twelve enemy_02, with pairs after the fifth and seventh
	/// waits and the last spawn at 19.5 s.
	/// </summary>
	[RPC]
	public virtual IEnumerator  Spawn_Wave_10 (){
		if(Network.isServer){
			yield return new WaitForSeconds (15);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
		}
	}

	/// <summary>
	/// Round 11 has the shape of round 5: fifteen enemy_02, three pairs, and the last at 20.5 s.
	/// Each wave is its own copy, so changing one wave's shape does not change the matching wave in
	/// the other tiers.
	/// </summary>
	[RPC]
	public virtual IEnumerator  Spawn_Wave_11 (){
		if(Network.isServer){
			yield return new WaitForSeconds (15);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
		}
	}

	/// <summary>
	/// Round 12: boss_02 alone after 15 s.
	/// </summary>
	[RPC]
	public virtual IEnumerator  Spawn_Wave_12 (){
		if(Network.isServer){
			yield return new WaitForSeconds (15);
			// Spawned on the server only, like every other wave. Clients get the boss through
			// Network.Instantiate's replication.
			Network.Instantiate(boss_02, spawn_point.transform.position, spawn_point.transform.rotation, 0);
		}
	}

	/// <summary>
	/// Round 13 opens the enemy_03 tier with three spawns. Like round 7, it ends on a wait that
	/// adds no spawn.
	/// </summary>
	[RPC]
	public virtual IEnumerator  Spawn_Wave_13 (){
		if(Network.isServer){
			yield return new WaitForSeconds (15);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
		}
	}

	/// <summary>
	/// Round 14: six enemy_03 at half-second intervals, the last at 17.5 s.
	/// </summary>
	[RPC]
	public virtual IEnumerator  Spawn_Wave_14 (){
		if(Network.isServer){
			yield return new WaitForSeconds (15);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
		}
	}

	/// <summary>
	/// Round 15: nine enemy_03 with one same-frame pair, ending at 18.5 s.
	/// </summary>
	[RPC]
	public virtual IEnumerator  Spawn_Wave_15 (){
		if(Network.isServer){
			yield return new WaitForSeconds (15);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
		}
	}

	/// <summary>
	/// Round 16: twelve enemy_03, with two same-frame pairs in ten spawn moments, the last at 19.5
	/// s.
	/// </summary>
	[RPC]
	public virtual IEnumerator  Spawn_Wave_16 (){
		if(Network.isServer){
			yield return new WaitForSeconds (15);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
		}
	}

	/// <summary>
	/// Round 17: fifteen enemy_03, three pairs and eleven waits, the last at 20.5 s. Rounds 13 to
	/// 17 together give 45 enemy_03.
	/// </summary>
	[RPC]
	public virtual IEnumerator  Spawn_Wave_17 (){
		if(Network.isServer){
			yield return new WaitForSeconds (15);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
		}
	}

	/// <summary>
	/// Round 18: boss_03 alone after 15 s.
	/// </summary>
	[RPC]
	public virtual IEnumerator  Spawn_Wave_18 (){
		if(Network.isServer){
			yield return new WaitForSeconds (15);
			Network.Instantiate(boss_03, spawn_point.transform.position, spawn_point.transform.rotation, 0);
		}
	}

	/// <summary>
	/// Round 19 opens the enemy_04 tier with three spawns, followed by a trailing wait with no
	/// spawn after it.
	/// </summary>
	[RPC]
	public virtual IEnumerator  Spawn_Wave_19 (){
		if(Network.isServer){
			yield return new WaitForSeconds (15);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
		}
	}

	/// <summary>
	/// Round 20: six enemy_04, the last at 17.5 s.
	/// </summary>
	[RPC]
	public virtual IEnumerator  Spawn_Wave_20 (){
		if(Network.isServer){
			yield return new WaitForSeconds (15);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
		}
	}

	/// <summary>
	/// Round 21: nine enemy_04 with one same-frame pair, ending at 18.5 s.
	/// </summary>
	[RPC]
	public virtual IEnumerator  Spawn_Wave_21 (){
		if(Network.isServer){
			yield return new WaitForSeconds (15);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
		}
	}

	/// <summary>
	/// Round 22: twelve enemy_04 with two same-frame pairs, the last at 19.5 s.
	/// </summary>
	[RPC]
	public virtual IEnumerator  Spawn_Wave_22 (){
		if(Network.isServer){
			yield return new WaitForSeconds (15);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
		}
	}

	/// <summary>
	/// Round 23: fifteen enemy_04, three pairs, the last at 20.5 s. This is the last of the
	/// five-wave enemy tiers.
	/// </summary>
	[RPC]
	public virtual IEnumerator  Spawn_Wave_23 (){
		if(Network.isServer){
			yield return new WaitForSeconds (15);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
		}
	}

	/// <summary>
	/// Round 24: boss_04 alone after 15 s.
	/// </summary>
	[RPC]
	public virtual IEnumerator  Spawn_Wave_24 (){
		if(Network.isServer){
			yield return new WaitForSeconds (15);
			Network.Instantiate(boss_04, spawn_point.transform.position, spawn_point.transform.rotation, 0);
		}
	}
	
	/// <summary>
	/// Round 25, the final scheduled wave, is the only one that mixes a boss with regular enemies.
	/// It is also the longest: the boss comes at 15 s, then 26 enemy_05 over nineteen half-second
	/// waits, so the last appears at 15 + 9.5 = 24.5 s.
	/// </summary>
	[RPC]
	public virtual IEnumerator  Spawn_Wave_25 (){
		if(Network.isServer){
			yield return new WaitForSeconds (15);
			// The boss spawns first and alone. The enemy_05 stream starts half a second later.
			Network.Instantiate(boss_05, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_05, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_05, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_05, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_05, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			// From here on, same-frame pairs mostly alternate with single spawns. There are seven
			// pairs in all, so 19 spawn moments after the boss carry 26 enemies.
			Network.Instantiate(enemy_05, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			Network.Instantiate(enemy_05, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_05, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_05, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			Network.Instantiate(enemy_05, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_05, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_05, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			Network.Instantiate(enemy_05, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_05, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_05, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			Network.Instantiate(enemy_05, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_05, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_05, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			Network.Instantiate(enemy_05, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_05, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_05, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			Network.Instantiate(enemy_05, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_05, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_05, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			Network.Instantiate(enemy_05, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			Network.Instantiate(enemy_05, spawn_point.transform.position, spawn_point.transform.rotation, 0);
			yield return new WaitForSeconds (0.5f);
			// Last spawn of the whole schedule. After this, Update sends no more waves, whatever
			// value round takes.
			Network.Instantiate(enemy_05, spawn_point.transform.position, spawn_point.transform.rotation, 0);
		}
	}
	//Final Waves
}
