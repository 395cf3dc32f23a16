/*
 * Runs a timed, server-side schedule of enemy spawns for one spawn location, one wave at a time,
 * over Unity's legacy networking. Each spawner in the scene carries this component, and one marked
 * as MAIN_SPAWNER picks, in Start, which spawner gets each of the ten PODE_SPAWN_BOSS flags. Each
 * WAVE_NN coroutine is an entry point that starts a chain of PARTE coroutines, and each link
 * spawns, waits, then starts the next. The last link is a plain method that is called directly.
 * Common spawns depend on this instance's SPAWN_COMUM, and boss or extra spawns depend on the boss
 * flags it was handed, so the same wave gives different spawns on different spawners.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class zombie_spawn : MonoBehaviour
{
	/// <summary>
	/// When true, this instance's Start hands out the boss flags to the spawners listed in
	/// SPAWN_POINT_BOSS, which may include this one. Exactly one spawner should set it, or the
	/// flags are drawn more than once.
	/// </summary>
	public bool MAIN_SPAWNER;
	/// <summary>
	/// Static, so one count is shared by every spawner. Every instance's Start sets it back to 0,
	/// on clients as well as on the server.
	/// </summary>
	[System.NonSerialized] public static int zombies_killed = 0;
	/// <summary>
	/// Static values shared by all instances and never changed or reset by this class. They rise
	/// from 13 for wave 1 to 235 for the finished game, and the steps from wave 5 to 6 and from
	/// wave 7 to 8 are only one apart.
	/// </summary>
	[System.NonSerialized] public static int zombies_quantity_wave_1 = 13;
	[System.NonSerialized] public static int zombies_quantity_wave_2 = 26;
	[System.NonSerialized] public static int zombies_quantity_wave_3 = 41;
	[System.NonSerialized] public static int zombies_quantity_wave_4 = 81;
	[System.NonSerialized] public static int zombies_quantity_wave_5 = 123;
	[System.NonSerialized] public static int zombies_quantity_wave_6 = 124;
	[System.NonSerialized] public static int zombies_quantity_wave_7 = 152;
	[System.NonSerialized] public static int zombies_quantity_wave_8 = 153;
	[System.NonSerialized] public static int zombies_quantity_wave_9 = 209;
	[System.NonSerialized] public static int zombies_quantity_wave_10 = 222;
	[System.NonSerialized] public static int zombies_quantity_wave_GAME_FINISHED = 235;
	/// <summary>
	/// Prefab pools for the waves. Every spawn draws one entry at random, so any array a wave reads
	/// must hold at least one element.
	/// </summary>
	public GameObject[] zombies_wave_1;
	public GameObject[] zombies_wave_2;
	public GameObject[] zombies_wave_3;
	public GameObject[] zombies_wave_4;
	public GameObject[] zombies_wave_5;
	public GameObject[] zombies_wave_5b;
	public GameObject[] zombies_wave_6;
	public GameObject[] zombies_wave_7;
	public GameObject[] zombies_wave_8;
	public GameObject[] zombies_wave_9;
	public GameObject[] zombies_wave_10;
	public GameObject[] zombies_comuns;
	public GameObject[] zombies_incocomuns;
	/// <summary>
	/// Boss prefabs are not tied to one wave. Boss 01 appears in waves 1 and 3, boss 03 in waves 3
	/// and 5, and boss 04 in waves 4 and 7.
	/// </summary>
	public GameObject zombie_boss_01;
	public GameObject zombie_boss_02;
	public GameObject zombie_boss_03;
	public GameObject zombie_boss_04;
	public GameObject zombie_boss_05;
	public GameObject zombie_boss_06;
	public GameObject zombie_boss_07;
	public GameObject zombie_boss_08;
	public GameObject zombie_boss_09;
	public GameObject zombie_boss_10;
	/// <summary>
	/// Candidate objects for the boss draw. Each entry must carry a zombie_spawn component, because
	/// Start writes a flag on that component.
	/// </summary>
	public GameObject[] SPAWN_POINT_BOSS;
	/// <summary>
	/// These are per-instance gates. The main spawner's Start sets each flag on the one spawner
	/// drawn for it. Waves 5, 7 and 9 also read flags 01 to 04 to spawn ordinary extras, so a flag
	/// holder spawns more than the other spawners even in those waves.
	/// </summary>
	public bool PODE_SPAWN_BOSS_01;
	public bool PODE_SPAWN_BOSS_02;
	public bool PODE_SPAWN_BOSS_03;
	public bool PODE_SPAWN_BOSS_04;
	public bool PODE_SPAWN_BOSS_05;
	public bool PODE_SPAWN_BOSS_06;
	public bool PODE_SPAWN_BOSS_07;
	public bool PODE_SPAWN_BOSS_08;
	public bool PODE_SPAWN_BOSS_09;
	public bool PODE_SPAWN_BOSS_10;
	/// <summary>
	/// Only the main spawner fills these fields, with the object drawn for each boss. On the other
	/// spawners they stay as they were assigned in the scene.
	/// </summary>
	public GameObject SPAWN_ESCOLHIDO_BOSS_01;
	public GameObject SPAWN_ESCOLHIDO_BOSS_02;
	public GameObject SPAWN_ESCOLHIDO_BOSS_03;
	public GameObject SPAWN_ESCOLHIDO_BOSS_04;
	public GameObject SPAWN_ESCOLHIDO_BOSS_05;
	public GameObject SPAWN_ESCOLHIDO_BOSS_06;
	public GameObject SPAWN_ESCOLHIDO_BOSS_07;
	public GameObject SPAWN_ESCOLHIDO_BOSS_08;
	public GameObject SPAWN_ESCOLHIDO_BOSS_09;
	public GameObject SPAWN_ESCOLHIDO_BOSS_10;
	/// <summary>
	/// The only gate for the per-spawner common spawns. Boss-flag spawns and the extras in wave 5's
	/// and wave 10's last steps ignore it.
	/// </summary>
	public bool SPAWN_COMUM;
	public bool SPAWN_BOSS;
	public bool SPAWN_MEGA_BOSS;
	/// <summary>
	/// Start runs as a coroutine. It resets the shared kill count, then on the server clears this
	/// spawner's boss flags. After one second, on the main spawner only, it draws the flag holders.
	/// </summary>
	public virtual IEnumerator Start()
	{
		// This runs before the server check, so clients reset the shared counter too.
		zombies_killed = 0;
		// Every step below, and every wave method, acts only on the server. Network.Instantiate
		// then replicates the spawned objects to the clients.
		if (Network.isServer)
		{
			PODE_SPAWN_BOSS_01 = false;
			PODE_SPAWN_BOSS_02 = false;
			PODE_SPAWN_BOSS_03 = false;
			PODE_SPAWN_BOSS_04 = false;
			PODE_SPAWN_BOSS_05 = false;
			PODE_SPAWN_BOSS_06 = false;
			PODE_SPAWN_BOSS_07 = false;
			PODE_SPAWN_BOSS_08 = false;
			PODE_SPAWN_BOSS_09 = false;
			PODE_SPAWN_BOSS_10 = false;
			// Spawners that start with the scene all run their Start in the same frame and clear
			// their flags there. Waiting one second puts the main spawner's draw after those
			// clears, so no spawner wipes a flag it has just been given.
			yield return new WaitForSeconds(1);
			// A wave started before this point sees every flag false and spawns no bosses or flag
			// extras.
			if (MAIN_SPAWNER)
			{
				// Random.Range with int bounds excludes the upper bound, so the index lies between
				// 0 and Length minus 1. Draws are independent, so one spawner can receive several
				// flags. For example, if draws 01 and 04 both land on index 2, that spawner holds
				// both flags. An empty array makes the index 0 and the access throws.
				SPAWN_ESCOLHIDO_BOSS_01 = SPAWN_POINT_BOSS[UnityEngine.Random.Range(0, SPAWN_POINT_BOSS.Length)];
				SPAWN_ESCOLHIDO_BOSS_02 = SPAWN_POINT_BOSS[UnityEngine.Random.Range(0, SPAWN_POINT_BOSS.Length)];
				SPAWN_ESCOLHIDO_BOSS_03 = SPAWN_POINT_BOSS[UnityEngine.Random.Range(0, SPAWN_POINT_BOSS.Length)];
				SPAWN_ESCOLHIDO_BOSS_04 = SPAWN_POINT_BOSS[UnityEngine.Random.Range(0, SPAWN_POINT_BOSS.Length)];
				SPAWN_ESCOLHIDO_BOSS_05 = SPAWN_POINT_BOSS[UnityEngine.Random.Range(0, SPAWN_POINT_BOSS.Length)];
				SPAWN_ESCOLHIDO_BOSS_06 = SPAWN_POINT_BOSS[UnityEngine.Random.Range(0, SPAWN_POINT_BOSS.Length)];
				SPAWN_ESCOLHIDO_BOSS_07 = SPAWN_POINT_BOSS[UnityEngine.Random.Range(0, SPAWN_POINT_BOSS.Length)];
				SPAWN_ESCOLHIDO_BOSS_08 = SPAWN_POINT_BOSS[UnityEngine.Random.Range(0, SPAWN_POINT_BOSS.Length)];
				SPAWN_ESCOLHIDO_BOSS_09 = SPAWN_POINT_BOSS[UnityEngine.Random.Range(0, SPAWN_POINT_BOSS.Length)];
				SPAWN_ESCOLHIDO_BOSS_10 = SPAWN_POINT_BOSS[UnityEngine.Random.Range(0, SPAWN_POINT_BOSS.Length)];
				// GetComponent returns the zombie_spawn on the drawn object, which may be this
				// same instance. If the object has no such component, the assignment throws and
				// the later flags stay unset.
				SPAWN_ESCOLHIDO_BOSS_01.GetComponent<zombie_spawn>().PODE_SPAWN_BOSS_01 = true;
				SPAWN_ESCOLHIDO_BOSS_02.GetComponent<zombie_spawn>().PODE_SPAWN_BOSS_02 = true;
				SPAWN_ESCOLHIDO_BOSS_03.GetComponent<zombie_spawn>().PODE_SPAWN_BOSS_03 = true;
				SPAWN_ESCOLHIDO_BOSS_04.GetComponent<zombie_spawn>().PODE_SPAWN_BOSS_04 = true;
				SPAWN_ESCOLHIDO_BOSS_05.GetComponent<zombie_spawn>().PODE_SPAWN_BOSS_05 = true;
				SPAWN_ESCOLHIDO_BOSS_06.GetComponent<zombie_spawn>().PODE_SPAWN_BOSS_06 = true;
				SPAWN_ESCOLHIDO_BOSS_07.GetComponent<zombie_spawn>().PODE_SPAWN_BOSS_07 = true;
				SPAWN_ESCOLHIDO_BOSS_08.GetComponent<zombie_spawn>().PODE_SPAWN_BOSS_08 = true;
				SPAWN_ESCOLHIDO_BOSS_09.GetComponent<zombie_spawn>().PODE_SPAWN_BOSS_09 = true;
				SPAWN_ESCOLHIDO_BOSS_10.GetComponent<zombie_spawn>().PODE_SPAWN_BOSS_10 = true;
			}
		}
	}
	public virtual void OnGUI()
	{
	}
	/// <summary>
	/// Wave 1 has a longer lead-in than the others. Counting from the start of the coroutine,
	/// common spawns come at 13, 14 and 24 seconds and the boss check at 34 seconds, that is 13 + 1
	/// + 10 + 10.
	/// </summary>
	public virtual IEnumerator WAVE_01()
	{
		if (Network.isServer)
		{
			yield return new WaitForSeconds(13);
			// An IEnumerator method runs only when it is started as a coroutine. Calling
			// WAVE_01_PARTE_01() on its own would build the iterator and do nothing.
			StartCoroutine_Auto(WAVE_01_PARTE_01());
		}
	}
	/// <summary>
	/// Each link checks Network.isServer again, spawns, waits, then starts the next link, so the
	/// chain carries on even after the method that started it has finished.
	/// </summary>
	public virtual IEnumerator WAVE_01_PARTE_01()
	{
		if (Network.isServer)
		{
			if (SPAWN_COMUM)
			{
				// The enemy is created at this spawner's position and rotation in network group 0,
				// with one prefab drawn from zombies_wave_1.
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			}
			yield return new WaitForSeconds(1);
			StartCoroutine_Auto(WAVE_01_PARTE_02());
		}
	}
	public virtual IEnumerator WAVE_01_PARTE_02()
	{
		if (Network.isServer)
		{
			if (SPAWN_COMUM)
			{
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			}
			yield return new WaitForSeconds(10);
			StartCoroutine_Auto(WAVE_01_PARTE_03());
		}
	}
	public virtual IEnumerator WAVE_01_PARTE_03()
	{
		if (Network.isServer)
		{
			if (SPAWN_COMUM)
			{
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			}
			yield return new WaitForSeconds(10);
			// This last step has no wait, so it is an ordinary method and is called directly
			// instead of being started as a coroutine.
			WAVE_01_PARTE_04();
		}
	}
	/// <summary>
	/// Only the one spawner holding flag 01 spawns boss 01, so wave 1 yields one boss across all
	/// spawners.
	/// </summary>
	public virtual void WAVE_01_PARTE_04()
	{
		if (Network.isServer && PODE_SPAWN_BOSS_01)
		{
			Network.Instantiate(zombie_boss_01, transform.position, transform.rotation, 0);
		}
	}
	/// <summary>
	/// Timeline from the start of the coroutine: common spawns at 1, 11 and 21 seconds, then the
	/// boss 02 check at 26 seconds.
	/// </summary>
	public virtual IEnumerator WAVE_02()
	{
		if (Network.isServer)
		{
			yield return new WaitForSeconds(1);
			StartCoroutine_Auto(WAVE_02_PARTE_01());
		}
	}
	public virtual IEnumerator WAVE_02_PARTE_01()
	{
		if (Network.isServer)
		{
			if (SPAWN_COMUM)
			{
				Network.Instantiate(zombies_wave_2[UnityEngine.Random.Range(0, zombies_wave_2.Length)], transform.position, transform.rotation, 0);
			}
			yield return new WaitForSeconds(10);
			StartCoroutine_Auto(WAVE_02_PARTE_02());
		}
	}
	public virtual IEnumerator WAVE_02_PARTE_02()
	{
		if (Network.isServer)
		{
			if (SPAWN_COMUM)
			{
				Network.Instantiate(zombies_wave_2[UnityEngine.Random.Range(0, zombies_wave_2.Length)], transform.position, transform.rotation, 0);
			}
			yield return new WaitForSeconds(10);
			StartCoroutine_Auto(WAVE_02_PARTE_03());
		}
	}
	public virtual IEnumerator WAVE_02_PARTE_03()
	{
		if (Network.isServer)
		{
			if (SPAWN_COMUM)
			{
				Network.Instantiate(zombies_wave_2[UnityEngine.Random.Range(0, zombies_wave_2.Length)], transform.position, transform.rotation, 0);
			}
			yield return new WaitForSeconds(5);
			WAVE_02_PARTE_04();
		}
	}
	public virtual void WAVE_02_PARTE_04()
	{
		if (Network.isServer && PODE_SPAWN_BOSS_02)
		{
			Network.Instantiate(zombie_boss_02, transform.position, transform.rotation, 0);
		}
	}
	/// <summary>
	/// Wave 3 opens with a boss. Boss 03 is checked at 1 second, boss 01 and a common spawn come at
	/// 16, common spawns at 26 and 36, and boss 03 is checked again at 56. The holder of flag 03
	/// therefore spawns boss 03 twice.
	/// </summary>
	public virtual IEnumerator WAVE_03()
	{
		if (Network.isServer)
		{
			yield return new WaitForSeconds(1);
			StartCoroutine_Auto(WAVE_03_PARTE_00());
		}
	}
	/// <summary>
	/// This step is numbered 00 because it runs before the usual three spawn steps, and its
	/// 15-second wait delays the rest of the wave.
	/// </summary>
	public virtual IEnumerator WAVE_03_PARTE_00()
	{
		if (Network.isServer)
		{
			if (PODE_SPAWN_BOSS_03)
			{
				Network.Instantiate(zombie_boss_03, transform.position, transform.rotation, 0);
			}
			yield return new WaitForSeconds(15);
			StartCoroutine_Auto(WAVE_03_PARTE_01());
		}
	}
	public virtual IEnumerator WAVE_03_PARTE_01()
	{
		if (Network.isServer)
		{
			// Boss 01 returns here on the spawner holding flag 01, in the same step as that
			// spawner's common spawn.
			if (PODE_SPAWN_BOSS_01)
			{
				Network.Instantiate(zombie_boss_01, transform.position, transform.rotation, 0);
			}
			if (SPAWN_COMUM)
			{
				Network.Instantiate(zombies_wave_3[UnityEngine.Random.Range(0, zombies_wave_3.Length)], transform.position, transform.rotation, 0);
			}
			yield return new WaitForSeconds(10);
			StartCoroutine_Auto(WAVE_03_PARTE_02());
		}
	}
	public virtual IEnumerator WAVE_03_PARTE_02()
	{
		if (Network.isServer)
		{
			if (SPAWN_COMUM)
			{
				Network.Instantiate(zombies_wave_3[UnityEngine.Random.Range(0, zombies_wave_3.Length)], transform.position, transform.rotation, 0);
			}
			yield return new WaitForSeconds(10);
			StartCoroutine_Auto(WAVE_03_PARTE_03());
		}
	}
	public virtual IEnumerator WAVE_03_PARTE_03()
	{
		if (Network.isServer)
		{
			if (SPAWN_COMUM)
			{
				Network.Instantiate(zombies_wave_3[UnityEngine.Random.Range(0, zombies_wave_3.Length)], transform.position, transform.rotation, 0);
			}
			yield return new WaitForSeconds(20);
			WAVE_03_PARTE_04();
		}
	}
	public virtual void WAVE_03_PARTE_04()
	{
		if (Network.isServer && PODE_SPAWN_BOSS_03)
		{
			Network.Instantiate(zombie_boss_03, transform.position, transform.rotation, 0);
		}
	}
	/// <summary>
	/// Timeline: one common spawn at 1 second, three at 11, three at 21, then the boss 04 checks at
	/// 36.
	/// </summary>
	public virtual IEnumerator WAVE_04()
	{
		if (Network.isServer)
		{
			yield return new WaitForSeconds(1);
			StartCoroutine_Auto(WAVE_04_PARTE_01());
		}
	}
	public virtual IEnumerator WAVE_04_PARTE_01()
	{
		if (Network.isServer)
		{
			if (SPAWN_COMUM)
			{
				Network.Instantiate(zombies_wave_4[UnityEngine.Random.Range(0, zombies_wave_4.Length)], transform.position, transform.rotation, 0);
			}
			yield return new WaitForSeconds(10);
			StartCoroutine_Auto(WAVE_04_PARTE_02());
		}
	}
	public virtual IEnumerator WAVE_04_PARTE_02()
	{
		if (Network.isServer)
		{
			if (SPAWN_COMUM)
			{
				// Three independent draws, so the same prefab can come up more than once.
				Network.Instantiate(zombies_wave_4[UnityEngine.Random.Range(0, zombies_wave_4.Length)], transform.position, transform.rotation, 0);
				Network.Instantiate(zombies_wave_4[UnityEngine.Random.Range(0, zombies_wave_4.Length)], transform.position, transform.rotation, 0);
				Network.Instantiate(zombies_wave_4[UnityEngine.Random.Range(0, zombies_wave_4.Length)], transform.position, transform.rotation, 0);
			}
			yield return new WaitForSeconds(10);
			StartCoroutine_Auto(WAVE_04_PARTE_03());
		}
	}
	public virtual IEnumerator WAVE_04_PARTE_03()
	{
		if (Network.isServer)
		{
			if (SPAWN_COMUM)
			{
				Network.Instantiate(zombies_wave_4[UnityEngine.Random.Range(0, zombies_wave_4.Length)], transform.position, transform.rotation, 0);
				Network.Instantiate(zombies_wave_4[UnityEngine.Random.Range(0, zombies_wave_4.Length)], transform.position, transform.rotation, 0);
				Network.Instantiate(zombies_wave_4[UnityEngine.Random.Range(0, zombies_wave_4.Length)], transform.position, transform.rotation, 0);
			}
			yield return new WaitForSeconds(15);
			WAVE_04_PARTE_04();
		}
	}
	/// <summary>
	/// Flags 01, 02 and 04 each add one boss 04, all from the same prefab. A spawner holding two of
	/// those flags spawns two, so the wave yields three boss 04 in total wherever the flags fell.
	/// </summary>
	public virtual void WAVE_04_PARTE_04()
	{
		if (Network.isServer)
		{
			if (PODE_SPAWN_BOSS_01)
			{
				Network.Instantiate(zombie_boss_04, transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_02)
			{
				Network.Instantiate(zombie_boss_04, transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_04)
			{
				Network.Instantiate(zombie_boss_04, transform.position, transform.rotation, 0);
			}
		}
	}
	/// <summary>
	/// Timeline: spawn steps at 1, 21 and 41 seconds, then boss 05 with its escort at 73, that is 1
	/// + 20 + 20 + 32.
	/// </summary>
	public virtual IEnumerator WAVE_05()
	{
		if (Network.isServer)
		{
			yield return new WaitForSeconds(1);
			StartCoroutine_Auto(WAVE_05_PARTE_01());
		}
	}
	public virtual IEnumerator WAVE_05_PARTE_01()
	{
		if (Network.isServer)
		{
			if (SPAWN_COMUM)
			{
				// Common spawns in this wave draw from zombies_wave_5b, while the flag-gated
				// extras draw from zombies_wave_5.
				Network.Instantiate(zombies_wave_5b[UnityEngine.Random.Range(0, zombies_wave_5b.Length)], transform.position, transform.rotation, 0);
			}
			// In the first step only, the holder of flag 01 spawns boss 03. In the later steps
			// that flag yields a zombies_wave_5 draw instead.
			if (PODE_SPAWN_BOSS_01)
			{
				Network.Instantiate(zombie_boss_03, transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_02)
			{
				Network.Instantiate(zombies_wave_5[UnityEngine.Random.Range(0, zombies_wave_5.Length)], transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_03)
			{
				Network.Instantiate(zombies_wave_5[UnityEngine.Random.Range(0, zombies_wave_5.Length)], transform.position, transform.rotation, 0);
			}
			yield return new WaitForSeconds(20);
			StartCoroutine_Auto(WAVE_05_PARTE_02());
		}
	}
	public virtual IEnumerator WAVE_05_PARTE_02()
	{
		if (Network.isServer)
		{
			if (SPAWN_COMUM)
			{
				Network.Instantiate(zombies_wave_5b[UnityEngine.Random.Range(0, zombies_wave_5b.Length)], transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_01)
			{
				Network.Instantiate(zombies_wave_5[UnityEngine.Random.Range(0, zombies_wave_5.Length)], transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_02)
			{
				Network.Instantiate(zombies_wave_5[UnityEngine.Random.Range(0, zombies_wave_5.Length)], transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_03)
			{
				Network.Instantiate(zombies_wave_5[UnityEngine.Random.Range(0, zombies_wave_5.Length)], transform.position, transform.rotation, 0);
			}
			yield return new WaitForSeconds(20);
			StartCoroutine_Auto(WAVE_05_PARTE_03());
		}
	}
	public virtual IEnumerator WAVE_05_PARTE_03()
	{
		if (Network.isServer)
		{
			if (SPAWN_COMUM)
			{
				Network.Instantiate(zombies_wave_5b[UnityEngine.Random.Range(0, zombies_wave_5b.Length)], transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_01)
			{
				Network.Instantiate(zombies_wave_5[UnityEngine.Random.Range(0, zombies_wave_5.Length)], transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_02)
			{
				Network.Instantiate(zombies_wave_5[UnityEngine.Random.Range(0, zombies_wave_5.Length)], transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_03)
			{
				Network.Instantiate(zombies_wave_5[UnityEngine.Random.Range(0, zombies_wave_5.Length)], transform.position, transform.rotation, 0);
			}
			yield return new WaitForSeconds(32);
			WAVE_05_PARTE_04();
		}
	}
	/// <summary>
	/// The holder of flag 05 spawns boss 05 and twelve zombies_wave_4 draws at its own position.
	/// SPAWN_COMUM does not gate these, so an empty zombies_wave_4 throws here even on a spawner
	/// set for no common spawns.
	/// </summary>
	public virtual void WAVE_05_PARTE_04()
	{
		if (Network.isServer && PODE_SPAWN_BOSS_05)
		{
			Network.Instantiate(zombie_boss_05, transform.position, transform.rotation, 0);
			Network.Instantiate(zombies_wave_4[UnityEngine.Random.Range(0, zombies_wave_4.Length)], transform.position, transform.rotation, 0);
			Network.Instantiate(zombies_wave_4[UnityEngine.Random.Range(0, zombies_wave_4.Length)], transform.position, transform.rotation, 0);
			Network.Instantiate(zombies_wave_4[UnityEngine.Random.Range(0, zombies_wave_4.Length)], transform.position, transform.rotation, 0);
			Network.Instantiate(zombies_wave_4[UnityEngine.Random.Range(0, zombies_wave_4.Length)], transform.position, transform.rotation, 0);
			Network.Instantiate(zombies_wave_4[UnityEngine.Random.Range(0, zombies_wave_4.Length)], transform.position, transform.rotation, 0);
			Network.Instantiate(zombies_wave_4[UnityEngine.Random.Range(0, zombies_wave_4.Length)], transform.position, transform.rotation, 0);
			Network.Instantiate(zombies_wave_4[UnityEngine.Random.Range(0, zombies_wave_4.Length)], transform.position, transform.rotation, 0);
			Network.Instantiate(zombies_wave_4[UnityEngine.Random.Range(0, zombies_wave_4.Length)], transform.position, transform.rotation, 0);
			Network.Instantiate(zombies_wave_4[UnityEngine.Random.Range(0, zombies_wave_4.Length)], transform.position, transform.rotation, 0);
			Network.Instantiate(zombies_wave_4[UnityEngine.Random.Range(0, zombies_wave_4.Length)], transform.position, transform.rotation, 0);
			Network.Instantiate(zombies_wave_4[UnityEngine.Random.Range(0, zombies_wave_4.Length)], transform.position, transform.rotation, 0);
			Network.Instantiate(zombies_wave_4[UnityEngine.Random.Range(0, zombies_wave_4.Length)], transform.position, transform.rotation, 0);
		}
	}
	/// <summary>
	/// Wave 6 is a single step. After one second, only the holder of flag 06 spawns boss 06, and no
	/// other spawner spawns anything.
	/// </summary>
	public virtual IEnumerator WAVE_06()
	{
		if (Network.isServer)
		{
			yield return new WaitForSeconds(1);
			WAVE_06_PARTE_01();
		}
	}
	public virtual void WAVE_06_PARTE_01()
	{
		if (Network.isServer && PODE_SPAWN_BOSS_06)
		{
			Network.Instantiate(zombie_boss_06, transform.position, transform.rotation, 0);
		}
	}
	/// <summary>
	/// Wave 7 has no SPAWN_COMUM spawns at all. Only holders of flags 01 to 04 spawn, at 1, 11 and
	/// 21 seconds, and boss 07 follows at 56.
	/// </summary>
	public virtual IEnumerator WAVE_07()
	{
		if (Network.isServer)
		{
			yield return new WaitForSeconds(1);
			StartCoroutine_Auto(WAVE_07_PARTE_01());
		}
	}
	public virtual IEnumerator WAVE_07_PARTE_01()
	{
		if (Network.isServer)
		{
			if (PODE_SPAWN_BOSS_01)
			{
				Network.Instantiate(zombies_wave_7[UnityEngine.Random.Range(0, zombies_wave_7.Length)], transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_02)
			{
				Network.Instantiate(zombies_wave_7[UnityEngine.Random.Range(0, zombies_wave_7.Length)], transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_03)
			{
				Network.Instantiate(zombies_wave_7[UnityEngine.Random.Range(0, zombies_wave_7.Length)], transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_04)
			{
				Network.Instantiate(zombies_wave_7[UnityEngine.Random.Range(0, zombies_wave_7.Length)], transform.position, transform.rotation, 0);
			}
			yield return new WaitForSeconds(10);
			StartCoroutine_Auto(WAVE_07_PARTE_02());
		}
	}
	public virtual IEnumerator WAVE_07_PARTE_02()
	{
		if (Network.isServer)
		{
			// The holder of flag 01 gets a boss 04 in this step, while flags 02 and 03 each give
			// one zombies_wave_5 draw and flag 04 gives nothing.
			if (PODE_SPAWN_BOSS_01)
			{
				Network.Instantiate(zombie_boss_04, transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_02)
			{
				Network.Instantiate(zombies_wave_5[UnityEngine.Random.Range(0, zombies_wave_5.Length)], transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_03)
			{
				Network.Instantiate(zombies_wave_5[UnityEngine.Random.Range(0, zombies_wave_5.Length)], transform.position, transform.rotation, 0);
			}
			yield return new WaitForSeconds(10);
			StartCoroutine_Auto(WAVE_07_PARTE_03());
		}
	}
	public virtual IEnumerator WAVE_07_PARTE_03()
	{
		if (Network.isServer)
		{
			if (PODE_SPAWN_BOSS_01)
			{
				Network.Instantiate(zombies_wave_7[UnityEngine.Random.Range(0, zombies_wave_7.Length)], transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_02)
			{
				Network.Instantiate(zombies_wave_7[UnityEngine.Random.Range(0, zombies_wave_7.Length)], transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_03)
			{
				Network.Instantiate(zombies_wave_7[UnityEngine.Random.Range(0, zombies_wave_7.Length)], transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_04)
			{
				Network.Instantiate(zombies_wave_7[UnityEngine.Random.Range(0, zombies_wave_7.Length)], transform.position, transform.rotation, 0);
			}
			yield return new WaitForSeconds(35);
			WAVE_07_PARTE_04();
		}
	}
	/// <summary>
	/// This is reached 35 seconds after the last spawn step and spawns boss 07 only on the spawner
	/// holding flag 07.
	/// </summary>
	public virtual void WAVE_07_PARTE_04()
	{
		if (Network.isServer && PODE_SPAWN_BOSS_07)
		{
			Network.Instantiate(zombie_boss_07, transform.position, transform.rotation, 0);
		}
	}
	/// <summary>
	/// Like wave 6, this is a single boss after one second, spawned on the holder of flag 08.
	/// </summary>
	public virtual IEnumerator WAVE_08()
	{
		if (Network.isServer)
		{
			yield return new WaitForSeconds(1);
			WAVE_08_PARTE_01();
		}
	}
	public virtual void WAVE_08_PARTE_01()
	{
		if (Network.isServer && PODE_SPAWN_BOSS_08)
		{
			Network.Instantiate(zombie_boss_08, transform.position, transform.rotation, 0);
		}
	}
	/// <summary>
	/// Six steps, at 1, 11, 21, 31, 51 and 71 seconds, and every spawn in them draws from
	/// zombies_wave_1.
	/// </summary>
	public virtual IEnumerator WAVE_09()
	{
		if (Network.isServer)
		{
			yield return new WaitForSeconds(1);
			StartCoroutine_Auto(WAVE_09_PARTE_01());
		}
	}
	/// <summary>
	/// Steps one to four each give one spawn for SPAWN_COMUM plus one for each of flags 01 to 04
	/// this spawner holds. For example, a common spawner holding flag 02 gets 2 per step.
	/// </summary>
	public virtual IEnumerator WAVE_09_PARTE_01()
	{
		if (Network.isServer)
		{
			if (SPAWN_COMUM)
			{
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_01)
			{
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_02)
			{
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_03)
			{
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_04)
			{
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			}
			yield return new WaitForSeconds(10);
			StartCoroutine_Auto(WAVE_09_PARTE_02());
		}
	}
	public virtual IEnumerator WAVE_09_PARTE_02()
	{
		if (Network.isServer)
		{
			if (SPAWN_COMUM)
			{
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_01)
			{
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_02)
			{
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_03)
			{
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_04)
			{
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			}
			yield return new WaitForSeconds(10);
			StartCoroutine_Auto(WAVE_09_PARTE_03());
		}
	}
	public virtual IEnumerator WAVE_09_PARTE_03()
	{
		if (Network.isServer)
		{
			if (SPAWN_COMUM)
			{
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_01)
			{
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_02)
			{
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_03)
			{
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_04)
			{
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			}
			yield return new WaitForSeconds(10);
			StartCoroutine_Auto(WAVE_09_PARTE_04());
		}
	}
	public virtual IEnumerator WAVE_09_PARTE_04()
	{
		if (Network.isServer)
		{
			if (SPAWN_COMUM)
			{
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_01)
			{
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_02)
			{
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_03)
			{
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_04)
			{
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			}
			yield return new WaitForSeconds(20);
			StartCoroutine_Auto(WAVE_09_PARTE_05());
		}
	}
	public virtual IEnumerator WAVE_09_PARTE_05()
	{
		if (Network.isServer)
		{
			if (SPAWN_COMUM)
			{
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			}
			// From the fifth step on, each flag held gives two spawns instead of one. The common
			// spawner holding only flag 02 gets 3 per step here, or 4 × 2 + 2 × 3 = 14 over the
			// whole wave.
			if (PODE_SPAWN_BOSS_01)
			{
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_02)
			{
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_03)
			{
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_04)
			{
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			}
			yield return new WaitForSeconds(20);
			WAVE_09_PARTE_06();
		}
	}
	/// <summary>
	/// This is the final step, called directly after the 20-second wait, and it uses the same
	/// per-flag doubling as the fifth step.
	/// </summary>
	public virtual void WAVE_09_PARTE_06()
	{
		if (Network.isServer)
		{
			if (SPAWN_COMUM)
			{
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_01)
			{
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_02)
			{
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_03)
			{
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			}
			if (PODE_SPAWN_BOSS_04)
			{
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
				Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			}
		}
	}
	/// <summary>
	/// The chain starts at step 05, so wave 10 has only two steps: boss 10 at 1 second and its
	/// escort at 26.
	/// </summary>
	public virtual IEnumerator WAVE_10()
	{
		if (Network.isServer)
		{
			yield return new WaitForSeconds(1);
			StartCoroutine_Auto(WAVE_10_PARTE_05());
		}
	}
	/// <summary>
	/// Only the holder of flag 10 spawns boss 10. The 25-second wait runs on every spawner, but on
	/// the others the following step does nothing.
	/// </summary>
	public virtual IEnumerator WAVE_10_PARTE_05()
	{
		if (Network.isServer)
		{
			if (PODE_SPAWN_BOSS_10)
			{
				Network.Instantiate(zombie_boss_10, transform.position, transform.rotation, 0);
			}
			yield return new WaitForSeconds(25);
			WAVE_10_PARTE_06();
		}
	}
	/// <summary>
	/// This step is gated by flag 10, not by SPAWN_COMUM, so the boss 10 spawner adds twelve
	/// zombies_wave_1 draws at its own position.
	/// </summary>
	public virtual void WAVE_10_PARTE_06()
	{
		if (Network.isServer && PODE_SPAWN_BOSS_10)
		{
			Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
			Network.Instantiate(zombies_wave_1[UnityEngine.Random.Range(0, zombies_wave_1.Length)], transform.position, transform.rotation, 0);
		}
	}
}
