/*
 * Aims a networked tower at the enemy held in area_enemy_found and plays its idle or firing
 * animation. On the host it also fires a missile and applies delayed damage by element and tier.
 * Update runs only on the owning peer. It turns torre_HOLDER toward the target, or back to its
 * starting rotation, and sends idle or firing RPCs to all peers. The firing RPC plays the
 * animation everywhere, but only the server spawns the missile and runs the damage steps, which
 * chain extra coroutines for later poison and area ticks.
 */
using UnityEngine;
using System.Collections;
public class seguir_atirar_animar : MonoBehaviour
{
	public bool frost_01;
	public bool frost_02;
	public bool frost_03;
	public bool fire_01;
	public bool fire_02;
	public bool fire_03;
	public bool earth_01;
	public bool earth_02;
	public bool earth_03;

	public GameObject torre_HOLDER;
	public GameObject torre_mesh;

	public GameObject torre_INFORMATION;
	public GameObject aoe_damage;
	public float FrequenciaTiro = 2.2f;
	private float UltimoTiro;
	public GameObject missil;
	public GameObject atirar_daqui;
	public float segundos_para_dar_dano = 0.5f;
	public bool atirando;
	public bool parado;
	public bool TORRE_QUE_LANCA_MISSIL = true;
	public GameObject area_gameobject;
	public GameObject area_enemy_found;
	public float damping = 10;
	public Quaternion rotacao_inicial;
	/// <summary>
	/// 0 selects idle and 1 firing. It is read at the top of Update, before this frame's target
	/// check sets it again, so animation changes follow the target one frame later.
	/// </summary>
	public float animacao_atual;

	// Use this for initialization
	void Start()
	{
		parado = true;
		atirando = false;
		rotacao_inicial = torre_HOLDER.transform.rotation;
		torre_mesh.GetComponent<Animation>().CrossFade("frost_torre_basica_parado", 0.2f);
	}
	// Update is called once per frame
	void Update()
	{		
		// Only the owning peer decides aim and animation; the other peers get the animations
		// through the RPCs sent below.
		if(GetComponent<NetworkView>().isMine)
		{
			FrequenciaTiro = torre_INFORMATION.GetComponent<torre>().speed;
			
			// Checking IsPlaying stops the idle RPC from being sent every frame while idle is
			// already playing.
			if (animacao_atual==0&&!torre_mesh.GetComponent<Animation>().IsPlaying("frost_torre_basica_parado"))
			{
				GetComponent<NetworkView>().RPC("funcao_animacao_parado", RPCMode.All);			
			}

			// A shot fires once more than FrequenciaTiro seconds have passed since the last one;
			// with speed 2.2 and a shot at 10.0 s, the next is sent after 12.2 s.
			if (animacao_atual==1&&Time.time > FrequenciaTiro + UltimoTiro)
			{	
				GetComponent<NetworkView>().RPC("funcao_animacao_atirando", RPCMode.All);			
				UltimoTiro = Time.time;
			}
			
			if(parado == true){animacao_atual =0;}
			if(atirando == true){animacao_atual = 1;}
				
			if (area_enemy_found) 
			{
				animacao_atual =1;
				atirando = true;
				parado = false;
				// Slerp with a factor of deltaTime times damping turns a fraction of the remaining
				// angle each frame; at 60 fps with damping 10 that is about one sixth.
				Quaternion rotation = Quaternion.LookRotation (area_enemy_found.transform.position - torre_HOLDER.transform.position);
				torre_HOLDER.transform.rotation = Quaternion.Slerp (torre_HOLDER.transform.rotation, rotation, Time.deltaTime * damping);
			}
				
			
			if (!area_enemy_found) 
			{
				animacao_atual =0;
				atirando = false;
				parado = true;

					// Halving the factor makes the return to rest slower than tracking a target.
					torre_HOLDER.transform.rotation = Quaternion.Slerp(torre_HOLDER.transform.rotation, rotacao_inicial, Time.deltaTime * damping / 2); 
			}

		}

	}
	[RPC]
	void funcao_animacao_parado()
	{
		torre_mesh.GetComponent<Animation>().CrossFade("frost_torre_basica_parado", 0.2f);
	}
	/// <summary>
	/// Runs on every peer as an RPC coroutine. The element branches wait one after another, so with
	/// several flags set a later branch starts only after the earlier waits end.
	/// </summary>
	[RPC]
	IEnumerator funcao_animacao_atirando ()
	{
		torre_mesh.GetComponent<Animation>().Play("frost_torre_basica_atirando");
		// Clients stop after the animation; the missile spawn and all damage happen only on the
		// server.
		if(Network.isServer)/// SERVER ==  HOST ESTILO
		{
			
			GameObject missil_instanciado;
			missil_instanciado = Network.Instantiate(missil, atirar_daqui.transform.position, Quaternion.identity, 0) as GameObject;			
			// TORRE_QUE_LANCA_MISSIL is true by default, so the missile
			// homes on the target unless the flag is cleared.
			if (TORRE_QUE_LANCA_MISSIL)
			{
                missil_instanciado.GetComponent<prever_e_seguir_missil>().target = area_enemy_found.transform;
            }
           	// Damage lands after segundos_para_dar_dano on the enemy the missile was fired at, so
           	// that enemy is checked again after the wait in case it was destroyed.
           	GameObject missil_enemy = area_enemy_found;
           	yield return new WaitForSeconds(segundos_para_dar_dano);
			if (missil_enemy) 
			{	
				if (frost_01)
				{
					missil_enemy.GetComponent<enemy_script>().vida_atual_enemy = missil_enemy.GetComponent<enemy_script>().vida_atual_enemy - torre_INFORMATION.GetComponent<torre>().damage;
					missil_enemy.GetComponent<enemy_script>().slowed_by_frost_01();
				
				}
				if (frost_02)
				{					
					missil_enemy.GetComponent<enemy_script>().vida_atual_enemy = missil_enemy.GetComponent<enemy_script>().vida_atual_enemy - torre_INFORMATION.GetComponent<torre>().damage;
					aoe_damage.GetComponent<area_dmg_aoe>().dar_dano();					
					missil_enemy.GetComponent<enemy_script>().slowed_by_frost_01();
				}
				if (frost_03)
				{					
					aoe_damage.GetComponent<area_dmg_aoe_all>().dar_dano();					
					missil_enemy.GetComponent<enemy_script>().slowed_by_frost_01();
				}


				// Deals full damage now, then a third of it one second later if the enemy still
				// exists; with damage 12 that is 12, then 4.
				if (fire_01)
				{
					missil_enemy.GetComponent<enemy_script>().vida_atual_enemy = missil_enemy.GetComponent<enemy_script>().vida_atual_enemy - torre_INFORMATION.GetComponent<torre>().damage;
					GameObject burn_enemy = missil_enemy;
					yield return new WaitForSeconds(1);
					if (burn_enemy) {
						burn_enemy.GetComponent<enemy_script>().vida_atual_enemy = burn_enemy.GetComponent<enemy_script>().vida_atual_enemy - torre_INFORMATION.GetComponent<torre>().damage/3;
					}

				}
				// Deals half damage to the target, plus two area_dmg_aoe pulses one second apart.
				if (fire_02)
				{
					missil_enemy.GetComponent<enemy_script>().vida_atual_enemy = missil_enemy.GetComponent<enemy_script>().vida_atual_enemy - torre_INFORMATION.GetComponent<torre>().damage/2;
					aoe_damage.GetComponent<area_dmg_aoe>().dar_dano();
					yield return new WaitForSeconds(1);
					aoe_damage.GetComponent<area_dmg_aoe>().dar_dano();
				}
				if (fire_03)
				{
					aoe_damage.GetComponent<area_dmg_aoe_all>().dar_dano();
					aoe_damage.GetComponent<area_dmg_aoe_all>().dar_dano();					
					yield return new WaitForSeconds(1);
					aoe_damage.GetComponent<area_dmg_aoe_all>().dar_dano();
				}


				// Poison timeline from the hit: full damage and the slow, a quarter of the damage
				// after 2 s, then Poison_Tick_02 adds another quarter 2 s later. With damage 20
				// that is 20, 5, 5.
				if (earth_01)
				{
					missil_enemy.GetComponent<enemy_script>().vida_atual_enemy = missil_enemy.GetComponent<enemy_script>().vida_atual_enemy - torre_INFORMATION.GetComponent<torre>().damage;
					missil_enemy.GetComponent<enemy_script>().slowed_by_poison_01();
					
					  GameObject poison_enemy = missil_enemy;
						yield return new WaitForSeconds(2);
						if (poison_enemy) {
						poison_enemy.GetComponent<enemy_script>().vida_atual_enemy = poison_enemy.GetComponent<enemy_script>().vida_atual_enemy - torre_INFORMATION.GetComponent<torre>().damage/4;						
						StartCoroutine(Poison_Tick_02(poison_enemy));
					}
				}
				
					// After the hit and the slow, area_dmg_aoe pulses at 2 s, and
					// poison_tick_02_em_aoe pulses again at 4 s.
					if (earth_02)
					{
						missil_enemy.GetComponent<enemy_script>().vida_atual_enemy = missil_enemy.GetComponent<enemy_script>().vida_atual_enemy - torre_INFORMATION.GetComponent<torre>().damage;
						missil_enemy.GetComponent<enemy_script>().slowed_by_poison_01();
						yield return new WaitForSeconds(2);
						aoe_damage.GetComponent<area_dmg_aoe>().dar_dano();
						StartCoroutine(poison_tick_02_em_aoe());
					}
				

				// After 0.6 s, four area_dmg_aoe_all pulses fire at once; the chained coroutines
				// then add one pulse at +2 s and another at +4 s.
				if (earth_03)
				{
				yield return new WaitForSeconds(0.6f);
					aoe_damage.GetComponent<area_dmg_aoe_all>().dar_dano();
					aoe_damage.GetComponent<area_dmg_aoe_all>().dar_dano();
					aoe_damage.GetComponent<area_dmg_aoe_all>().dar_dano();
					aoe_damage.GetComponent<area_dmg_aoe_all>().dar_dano();
					StartCoroutine(poison_tick_02_em_aoe_all_PARTE_1());
				}

			}
		}
	}
	/// <summary>
	/// Second poison tick for earth_01. The enemy is checked again after the wait because it may
	/// have been destroyed.
	/// </summary>
	IEnumerator Poison_Tick_02 (GameObject poison_enemy2)
	{
		if(Network.isServer)/// SERVER ==  HOST ESTILO
		{
			yield return new WaitForSeconds(2);
			if (poison_enemy2) {
				poison_enemy2.GetComponent<enemy_script>().vida_atual_enemy = poison_enemy2.GetComponent<enemy_script>().vida_atual_enemy - torre_INFORMATION.GetComponent<torre>().damage/4;						
			}
		}
	}
	IEnumerator poison_tick_02_em_aoe ()
	{
		if(Network.isServer)/// SERVER ==  HOST ESTILO
		{
			yield return new WaitForSeconds(2);
			aoe_damage.GetComponent<area_dmg_aoe>().dar_dano();
		}
	}
	/// <summary>
	/// Split into two coroutines so the two all-area pulses land 2 s apart; the second starts only
	/// after the first fires.
	/// </summary>
	IEnumerator poison_tick_02_em_aoe_all_PARTE_1 ()
	{
		if(Network.isServer)/// SERVER ==  HOST ESTILO
		{
			yield return new WaitForSeconds(2);
			aoe_damage.GetComponent<area_dmg_aoe_all>().dar_dano();
			StartCoroutine(poison_tick_02_em_aoe_all_PARTE_2());
		}
	}
	IEnumerator poison_tick_02_em_aoe_all_PARTE_2 ()
	{
		if(Network.isServer)/// SERVER ==  HOST ESTILO
		{
			yield return new WaitForSeconds(2);
			aoe_damage.GetComponent<area_dmg_aoe_all>().dar_dano();
		}
	}
	
}
