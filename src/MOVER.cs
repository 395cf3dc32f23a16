/*
 * Drives a networked player character: owner-side movement toward a marker, the vida, fome and
 * sede meters, death handling, and an OnGUI HUD with an inventory and rack-purchase panel. Most
 * entry points first check NetworkView.isMine, so only the owning instance changes meters or
 * triggers death. Remote copies mirror the Animacao_A and quebrou_axe values that
 * OnSerializeNetworkView streams. A death cause sets a gg_by_* flag (or a meter crosses its
 * limit), Update raises gg, and FUNCAO_GG_AGORA runs once to spawn a zombie or ragdoll across the
 * network and broadcast the messages that lead back to the menu. Public methods such as
 * atacado_por_zombie_01, choice_mais_1, stun_player and poison_player let other code change the
 * meters from outside.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MOVER : MonoBehaviour{
	
	/// <summary>
	/// Character-kind flags. MELEE_01 caps vida at 200 and the other two cap it at 100; they also
	/// choose the ragdoll, the attack RPC and the store button. Each flag is tested separately, so
	/// several true flags run several branches.
	/// </summary>
	public bool HANDGUN_01;
	public bool MELEE_01;
	public bool SNIPER_01;
	/// <summary>
	/// True while the player is inside a trigger tagged "store"; the purchase buttons in OnGUI are
	/// drawn only then.
	/// </summary>
	public bool store;
	/// <summary>
	/// Credit count shown in the store panel: choice_mais_1 adds one, and each purchase costs one.
	/// </summary>
	public int choices;
	public AudioClip som_botao_01;
	public AudioClip som_first_aid;
	public AudioClip som_ammo;
	public AudioClip som_eat;
	public AudioClip som_drink;
	/// <summary>
	/// Spawned at the player's position whenever a loot trigger is consumed.
	/// </summary>
	public GameObject som_loot;
	/// <summary>
	/// Spawned one second after choice_mais_1 grants a credit.
	/// </summary>
	public GameObject credit_conceived;
	
	public float speed = 4.0f;//move speed
	public float WalkSpeed = 10;
	public float RotationSpeed = 10;//rotation speed
	/// <summary>
	/// Static, so every MOVER instance in the process shares it; only the owner branch of Update
	/// writes it.
	/// </summary>
	public static bool Walking;
	/// <summary>
	/// Update turns toward this transform. stun_player and poison_player start coroutines on its
	/// SETA component, so one must be attached.
	/// </summary>
	public Transform MarkerTarget;//the transform of the placed waypoint
	/// <summary>
	/// Set by OnCollisionStay and cleared by OnCollisionExit; while false, Update lowers the player
	/// each frame.
	/// </summary>
	bool Grounded;//is player on the ground?
	/// <summary>
	/// Subtracted from y once per frame, not scaled by Time.deltaTime, so it is in units per frame.
	/// </summary>
	public float DownwardFallSpeed = 0.5f;//the speed at which the player falls if they are not on the ground
	
	/// <summary>
	/// stuned blocks mouse-driven movement; stuned and poisoned also stop their coroutines from
	/// stacking.
	/// </summary>
	public bool stuned;
	public bool poisoned;
	
	/// <summary>
	/// Shown in the HUD as Health. Start sets it to 100 or 200 by character kind, and Update clamps
	/// it to that range.
	/// </summary>
	public int vida = 100;
	/// <summary>
	/// Shown as Hunger and Thirst; fome_sede raises both by 3 per tick, and reaching 100 kills the
	/// player.
	/// </summary>
	public int fome;
	public int sede;
	
	/// <summary>
	/// Gates fome_sede; until mensagem_pode_fome_sede has run, hunger and thirst stay put.
	/// </summary>
	public bool pode_fome_sede;
	
	/// <summary>
	/// Death-cause flags: OnGUI shows the matching message, and laser or fall selects a ragdoll
	/// instead of a zombie in FUNCAO_GG_AGORA.
	/// </summary>
	public bool gg_by_vida;
	public bool gg_by_sede;
	public bool gg_by_fome;
	public bool gg_by_laser;
	public bool gg_by_fall;
	
	/// <summary>
	/// Set by Update once any cause holds; it blocks further damage, loot deaths and meter growth.
	/// </summary>
	public bool gg;
	
	/// <summary>
	/// One-shot latch: Update clears it after calling FUNCAO_GG_AGORA, so the death sequence runs
	/// once.
	/// </summary>
	public bool pode_gg_player = true;
	
	/// <summary>
	/// Spawned when death comes from vida, fome or sede, that is, neither laser nor fall.
	/// </summary>
	public GameObject ZOMBIE_PLAYER;
	
	/// <summary>
	/// Laser ragdolls, one per character kind.
	/// </summary>
	public GameObject RAGDOLL_HANDGUN_01;
	public GameObject RAGDOLL_MELEE_01;
	public GameObject RAGDOLL_SNIPER_01;
	
	/// <summary>
	/// Fall ragdolls, one per character kind.
	/// </summary>
	public GameObject RAGDOLL_HANDGUN_01_FALL;
	public GameObject RAGDOLL_MELEE_01_FALL;
	public GameObject RAGDOLL_SNIPER_01_FALL;
	
	/// <summary>
	/// Blood effect, spawned at sangue_01_point's position and rotation by
	/// RPC_instanciar_sangue_humano.
	/// </summary>
	public GameObject sangue_01;
	public GameObject sangue_01_point;	
	
	/// <summary>
	/// Minimum seconds between attack RPCs. UltimoAnimAtaque is static, so the cooldown is shared
	/// by every instance in the process.
	/// </summary>
	public float FrequenciaAnimAtacar = 0.5f; 
	public static float UltimoAnimAtaque;   
	/// <summary>
	/// Holds the Animation component used for Idle, RunCycle, Attack and skill_01; death
	/// deactivates it.
	/// </summary>
	public GameObject Player_Animar;
	/// <summary>
	/// Animation state streamed to remote copies: 0 crossfades to Idle, 1 to RunCycle.
	/// </summary>
	public int Animacao_A;
	
	/// <summary>
	/// Streamed to remote copies; for melee characters, 0 shows ponta_axe and 1 hides it.
	/// </summary>
	public int quebrou_axe;
	
	public GameObject ponta_axe;	
	
	///////////gui///////////
	public GUISkin skin_gg_by;
	/// <summary>
	/// Skins for the inventory panel, its meter labels and the store buttons.
	/// </summary>
	public GUISkin skin_INVENTORY;
	public GUISkin skin_vida;
	public GUISkin skin_store;
	
	/// <summary>
	/// Static inventory-open flag, written by both the E key and the GUI toggle.
	/// </summary>
	public static bool INVENTORY;
	/// <summary>
	/// Remembers the last inventory state OnGUI acted on: true means closed, false means open. Each
	/// change therefore plays one sound.
	/// </summary>
	public bool pode_tocar_som_toggle = true;
	
	public GameObject som_botao_abrindo;
	public GameObject som_botao_fechando;
	
	
	/// <summary>
	/// Only the owner resets flags and schedules meter growth; remote copies keep their inspector
	/// values.
	/// </summary>
	public void Start()
	{			
		if(GetComponent<NetworkView>().isMine)
		{		
		gg = false;
		pode_gg_player = true;
		INVENTORY = false;
		pode_tocar_som_toggle = true;
		pode_fome_sede = false;
		gg_by_vida = false;
		gg_by_sede = false;
		gg_by_fome = false;
		gg_by_laser = false;		
		gg_by_fall = false;
		store = false;	
		choices = 0;
		stuned = false;
		poisoned = false;
		
		// MELEE_01 is checked second, so it wins if several kind flags are true.
		if(HANDGUN_01 == true || SNIPER_01 == true)
		{
		vida = 100;
		fome = 0;
		sede = 0;
		}
		
		if(MELEE_01 == true)
		{
		vida = 200;
		fome = 0;
		sede = 0;
		}	
		// First tick after 1 second, then every 20 seconds. Ticks t run at 1, 21, 41 seconds and
		// so on; from 0, fome is 3t, so tick 34 (at 661 s) gives 102 and Update then ends the
		// game.
		InvokeRepeating("fome_sede",1,20);
		
		}
	}
	
	/// <summary>
	/// Must be started with StartCoroutine. After two seconds it lets fome_sede begin raising the
	/// meters.
	/// </summary>
	public IEnumerator mensagem_pode_fome_sede()
	{
		yield return new WaitForSeconds (2);
		pode_fome_sede = true;	
	}
	
	/// <summary>
	/// Adds 3 to both meters only while each is below 100. A value of 99 becomes 102; Update treats
	/// that as death before clamping it to 100.
	/// </summary>
	public void fome_sede()
	{	
    	if(GetComponent<NetworkView>().isMine)
		{	
		if(gg == false)
		{	
		if(fome < 100 && sede < 100 && pode_fome_sede == true)
		{
		fome = fome + 3;
		sede = sede + 3;
		}		
		}
		}		
	}	
	
	public void Update()
	{		
		// Runs on every instance, because quebrou_axe is streamed and remote copies need the same
		// axe-tip visibility.
		if(quebrou_axe == 0 && MELEE_01 == true)
		ponta_axe.active = true;
		
		if(quebrou_axe == 1 && MELEE_01 == true)
		ponta_axe.active = false;		
			
		if(GetComponent<NetworkView>().isMine)
		{	
			
		// The ray goes from the main camera through the cursor; it is built every frame but used
		// only while the left button is held.
		RaycastHit hit;
		Ray ray;
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				
			// Death checks come before the clamps below. vida at -5 marks death and then becomes
			// 0; the 0 alone would also count.
			if(vida <= 0)
			{
				gg = true;			
				gg_by_vida = true;
			}

			if(fome >= 100)
			{
				gg = true;			
				gg_by_fome = true;
			}
			
			if(sede >= 100)
			{
				gg = true;			
				gg_by_sede = true;
			}

			// Laser and fall flags come from collision and trigger callbacks and are turned into
			// gg here.
			if(gg_by_laser == true)
			gg = true;
			
			if(gg_by_fall == true)
			gg = true;

			// Clamp ranges: vida from 0 to 100 (or 200 for melee); sede and fome from 0 to 100.
			if(vida <= 0)
			vida = 0;
	
			if(HANDGUN_01 == true || SNIPER_01 == true)			
			if(vida >= 100)
			vida = 100;

			if(MELEE_01 == true)
			if(vida >= 200)
			vida = 200;
			
			if(sede <= 0)
			sede = 0;				

			if(sede >= 100)
			sede = 100;

			if(fome <= 0)
			fome = 0;

			if(fome >= 100)
			fome = 100;
	
			// The inventory closes before the death sequence. Every GameObject then receives
			// impedir_animacao_ataque, and the latch prevents a repeat next frame.
			if(gg == true && pode_gg_player == true)
			{
			INVENTORY = false;				
			FUNCAO_GG_AGORA();
				foreach (GameObject go in GameObject.FindObjectsOfType(typeof(GameObject)))
				go.SendMessage("impedir_animacao_ataque",SendMessageOptions.DontRequireReceiver);
			
			pode_gg_player = false;
			}
			
			// E toggles the inventory and hides the minimap, unless mostrar_comandos is set.
			if(Input.GetKeyUp("e") && DADOS_SERVIDOR.mostrar_comandos == false)
			{
				
			INVENTORY = !INVENTORY;
			DADOS_SERVIDOR.MINIMAP_TRUE = false;
			
			}

				// While the left button is held and the player is not stunned, the player steps
				// forward along its own facing at WalkSpeed per second if the cursor ray hits
				// something within 1000 units. Layer 30 blocks the step unless the hit object is
				// named "MOVER" and is not owned locally. A ray that hits nothing gives no step.
				if (Input.GetKey(KeyCode.Mouse0) && DADOS_SERVIDOR.mostrar_comandos == false && stuned == false)
				{	
				if(Physics.Raycast (ray, out hit, 1000))
				{	
				if(hit.collider.gameObject.layer != 30)
				transform.Translate(Vector3.forward * WalkSpeed * Time.deltaTime,Space.Self);

				if(hit.collider.gameObject.layer == 30 && hit.collider.gameObject.name == "MOVER" && !hit.collider.gameObject.GetComponent<NetworkView>().isMine)
				transform.Translate(Vector3.forward * WalkSpeed * Time.deltaTime,Space.Self);
				}
				}

				//define which way to walk by looking at the waypoint
				if(transform.position.x != MarkerTarget.position.x && DADOS_SERVIDOR.mostrar_comandos == false)
				{
					//look at the waypoint
					Quaternion Rotation = Quaternion.LookRotation(MarkerTarget.transform.position - transform.position,Vector3.up);
					// The x and z quaternion components are zeroed in turn, leaving a rotation
					// about y, so the player stays upright when the marker is higher or lower.
					// Turning is skipped only when x matches exactly. Walking below compares
					// rounded x: 3.4 and 2.6 both give 3, so Walking is false.
					transform.rotation = Rotation;
					Quaternion rot = transform.rotation;
					rot.x = 0;
					transform.rotation = rot;
					rot = transform.rotation;
					rot.z = 0;
					transform.rotation = rot;
				}
				
				//if the player is close to the waypoint then stop
				if(Mathf.RoundToInt(transform.position.x) != Mathf.RoundToInt(MarkerTarget.position.x))
				Walking = true;
				else
				Walking = false;
				
				//if the player is not on the ground then make them fall
				if(!Grounded)
				{
				// Grounded depends on collision callbacks, so the player keeps dropping until some
				// collision is reported again.
				Vector3 pos = transform.position;
				pos.y -= DownwardFallSpeed;
				transform.position = pos;
				}
				
				// The owner blends to Idle (0.2 s) or RunCycle (0.5 s) only when neither Attack
				// nor skill_01 is playing, so attack clips aren't cut short.
				if(Animacao_A == 0)
				if(Player_Animar)
				if
				(!Player_Animar.GetComponent<Animation>().IsPlaying("Attack") && 
				!Player_Animar.GetComponent<Animation>().IsPlaying("skill_01"))
				Player_Animar.GetComponent<Animation>().CrossFade("Idle",0.2f);
				
				if(Animacao_A == 1)
				if(Player_Animar)
				if
				(!Player_Animar.GetComponent<Animation>().IsPlaying("Attack") && 
				!Player_Animar.GetComponent<Animation>().IsPlaying("skill_01"))
				Player_Animar.GetComponent<Animation>().CrossFade("RunCycle",0.5f);
		 }
		
		// Remote copies animate from the streamed Animacao_A with a 0.1 s Idle fade; this branch
		// requires Player_Animar to be assigned.
		if(!GetComponent<NetworkView>().isMine)
		{			
			if(Animacao_A == 0)	
			if
			(!Player_Animar.GetComponent<Animation>().IsPlaying("Attack") && 
			!Player_Animar.GetComponent<Animation>().IsPlaying("skill_01"))
			Player_Animar.GetComponent<Animation>().CrossFade("Idle",0.1f);
		
			if(Animacao_A == 1)	
			if
			(!Player_Animar.GetComponent<Animation>().IsPlaying("Attack") && 
			!Player_Animar.GetComponent<Animation>().IsPlaying("skill_01"))			
			Player_Animar.GetComponent<Animation>().CrossFade("RunCycle",0.5f);
		}
	} 	
	
	[RPC]
	public void ANIMACAO_HANDGUN_ATTACK_01()
	{
	if
	(!Player_Animar.GetComponent<Animation>().IsPlaying("Attack") && 
	!Player_Animar.GetComponent<Animation>().IsPlaying("skill_01"))
	{
	}
	}
	
	[RPC]
	public void ANIMACAO_HANDGUN_ATTACK_SKILL_01()
	{
	if
	(!Player_Animar.GetComponent<Animation>().IsPlaying("Attack") && 
	!Player_Animar.GetComponent<Animation>().IsPlaying("skill_01"))
	{	
	}
	}	
	
	/// <summary>
	/// Plays Attack only if no attack clip is running, so repeated RPCs don't restart it mid-swing.
	/// </summary>
	[RPC]
	public void ANIMACAO_MELLE_ATTACK_01()
	{
	if
	(!Player_Animar.GetComponent<Animation>().IsPlaying("Attack") && 
	!Player_Animar.GetComponent<Animation>().IsPlaying("skill_01"))		
	Player_Animar.GetComponent<Animation>().Play("Attack");
	}	
	
	/// <summary>
	/// Plays skill_01 under the same guard as the normal attack.
	/// </summary>
	[RPC]
	public void ANIMACAO_MELLE_ATTACK_SKILL_01()
	{
	if
	(!Player_Animar.GetComponent<Animation>().IsPlaying("Attack") && 
	!Player_Animar.GetComponent<Animation>().IsPlaying("skill_01"))			
	Player_Animar.GetComponent<Animation>().Play("skill_01");		
	}	
	
	/// <summary>
	/// Both sniper RPCs play the Attack clip under the same guard.
	/// </summary>
	[RPC]
	public void ANIMACAO_SNIPER_ATTACK_01()
	{
	if
	(!Player_Animar.GetComponent<Animation>().IsPlaying("Attack") && 
	!Player_Animar.GetComponent<Animation>().IsPlaying("skill_01"))
	Player_Animar.GetComponent<Animation>().Play("Attack");	
	}	
	
	[RPC]
	public void ANIMACAO_SNIPER_ATTACK_SKILL_01()
	{
	if
	(!Player_Animar.GetComponent<Animation>().IsPlaying("Attack") && 
	!Player_Animar.GetComponent<Animation>().IsPlaying("skill_01"))
	Player_Animar.GetComponent<Animation>().Play("Attack");
	}
	
	/// <summary>
	/// Called on every physics step while overlapping a trigger, owner only. Loot is removed by
	/// destroying the trigger's grandparent, so the loot collider must sit two levels below the
	/// object to remove.
	/// </summary>
	public void OnTriggerStay (Collider trigger) 
	{
		if(GetComponent<NetworkView>().isMine)
		{	
		// Keeps pode_enviar_dano true while inside the attack trigger; OnTriggerExit sets it
		// false.
		if(trigger.gameObject.tag == "TRIGGER_PLAYER_ATTACK")
		trigger.gameObject.GetComponent<TRIGGER_PLAYER_ATTACK>().pode_enviar_dano = true;		
		
		// Cause flags are set only while alive, so a later contact can't replace the recorded
		// cause.
		if(trigger.gameObject.tag == "limite" && gg == false)
		{
		Debug.Log("gg");
		gg_by_laser = true;	
		}
		
		if(trigger.gameObject.tag == "fall" && gg == false)
		{
		Debug.Log("gg by fall");
		gg_by_fall = true;		
		}
		
		// The store state is mirrored into the static SKILLS.SOB_STORE for other code.
		if(trigger.gameObject.tag == "store")
		{
		store = true;
		SKILLS.SOB_STORE = true;
		}
		
		// Any overflow is clamped by the next Update: a handgun player at 99 goes to 101 and then
		// back to 100.
		if(trigger.gameObject.tag == "LOOT_HEALTH")
		{
			vida = vida + 2;
			Destroy(trigger.transform.parent.gameObject.transform.parent.gameObject);
			Instantiate(som_loot,transform.position,transform.rotation);

	        foreach (GameObject go in GameObject.FindObjectsOfType(typeof(GameObject)))
        	go.SendMessage("power_up_vida",SendMessageOptions.DontRequireReceiver);			
		}
		
		// fome at 0 becomes -1 here, and Update returns it to 0.
		if(trigger.gameObject.tag == "LOOT_FOME")
		{
			fome = fome - 1;
			Destroy(trigger.transform.parent.gameObject.transform.parent.gameObject);
			Instantiate(som_loot,transform.position,transform.rotation);
			
			foreach (GameObject go in GameObject.FindObjectsOfType(typeof(GameObject)))
        	go.SendMessage("power_up_fome",SendMessageOptions.DontRequireReceiver);						
		}
		
		if(trigger.gameObject.tag == "LOOT_SEDE")
		{
			sede = sede - 1;
			Destroy(trigger.transform.parent.gameObject.transform.parent.gameObject);	
			Instantiate(som_loot,transform.position,transform.rotation);		
			
			foreach (GameObject go in GameObject.FindObjectsOfType(typeof(GameObject)))
        	go.SendMessage("power_up_sede",SendMessageOptions.DontRequireReceiver);					
		}		
		}
	}
	
	/// <summary>
	/// Undoes the flags that OnTriggerStay set for the attack and store triggers.
	/// </summary>
	public void OnTriggerExit (Collider trigger) 
	{
		if(GetComponent<NetworkView>().isMine)
		{	
		if(trigger.gameObject.tag == "TRIGGER_PLAYER_ATTACK")
		trigger.gameObject.GetComponent<TRIGGER_PLAYER_ATTACK>().pode_enviar_dano = false;		
		
		if(trigger.gameObject.tag == "store")
		{
		store = false;	
		SKILLS.SOB_STORE = false;
		}
		}
	}
	
	/// <summary>
	/// Same laser and fall detection as the triggers, for solid colliders.
	/// </summary>
	public void OnCollisionEnter (Collision collision)
	{	
		if(GetComponent<NetworkView>().isMine)
		{	
		  if(collision.gameObject.tag == "limite" && gg == false)
		  {
		  Debug.Log("gg");
		  gg_by_laser = true;
		  }
		  
		  if(collision.gameObject.tag == "fall" && gg == false)
		  {
		  Debug.Log("gg");
		  gg_by_fall = true;		
		  }
		}  
	}

	/// <summary>
	/// Any contact counts as ground. An exit from any single collider clears Grounded until the
	/// next OnCollisionStay sets it again.
	/// </summary>
	public void OnCollisionStay () 
	{
		if(GetComponent<NetworkView>().isMine)
		Grounded = true;		
	}
	
	public void OnCollisionExit () 
	{
		if(GetComponent<NetworkView>().isMine)
		Grounded = false;		
	}
	
	/// <summary>
	/// The owner writes Animacao_A and then quebrou_axe; readers must deserialize in the same
	/// order, or the two values swap.
	/// </summary>
	public void OnSerializeNetworkView(BitStream stream, NetworkMessageInfo info)
	{
		int axe_quebrado = 0;
		
		if (stream.isWriting)
		{
	
		int animacao_enviada;
    	// This carries the animation state.
    	animacao_enviada = Animacao_A;	    		
		stream.Serialize(ref animacao_enviada);		
		
		axe_quebrado = quebrou_axe;
		stream.Serialize(ref axe_quebrado);	

		}
			
		else
		{

		int animacao_recebida = 0;
		stream.Serialize(ref animacao_recebida);
		Animacao_A = animacao_recebida;		

		stream.Serialize(ref axe_quebrado);
		quebrou_axe = axe_quebrado;

		}
	}	
	
	/// <summary>
	/// Closing here leaves pode_tocar_som_toggle false, so the next OnGUI plays the close sound and
	/// turns blur off.
	/// </summary>
	public void MENSAGEM_FECHAR_MENUS()
	{
		INVENTORY = false;
	}
	
	/// <summary>
	/// On a client, the body is spawned locally and a MANDAR_* RPC asks the server for a network
	/// copy. On the server, SERVER_* RPCs go to all peers, and only the server's run instantiates.
	/// A zombie is chosen unless laser or fall is set; both set would run both ragdoll branches.
	/// Then every GameObject receives gg, disconnect, blur-off and go-to-menu, in that order.
	/// </summary>
	public void FUNCAO_GG_AGORA()
	{
		if(Network.isClient)
		{
			if(gg_by_laser == false && gg_by_fall == false)
			{
			GetComponent<NetworkView>().RPC("MANDAR_SERVER_CRIAR_ZOMBIE",RPCMode.Server);				
			Instantiate(ZOMBIE_PLAYER,transform.position,transform.rotation);
			Player_Animar.active = false;
			}
			
			if(gg_by_laser == true)
			{
				if(HANDGUN_01 == true)
				{
				GetComponent<NetworkView>().RPC("MANDAR_SERVER_CRIAR_RAGDOLL_LASERS_HANDGUN_01",RPCMode.Server);				
				Instantiate(RAGDOLL_HANDGUN_01,transform.position,transform.rotation);
				Player_Animar.active = false;
				}
				
				if(MELEE_01 == true)
				{
				GetComponent<NetworkView>().RPC("MANDAR_SERVER_CRIAR_RAGDOLL_LASERS_MELEE_01",RPCMode.Server);				
				Instantiate(RAGDOLL_MELEE_01,transform.position,transform.rotation);
				Player_Animar.active = false;
				}
				
				if(SNIPER_01 == true)
				{
				GetComponent<NetworkView>().RPC("MANDAR_SERVER_CRIAR_RAGDOLL_LASERS_SNIPER_01",RPCMode.Server);				
				Instantiate(RAGDOLL_SNIPER_01,transform.position,transform.rotation);
				Player_Animar.active = false;
				}
			}
			
			if(gg_by_fall == true)
			{
				if(HANDGUN_01 == true)
				{
				GetComponent<NetworkView>().RPC("MANDAR_SERVER_CRIAR_RAGDOLL_FALL_HANDGUN_01",RPCMode.Server);				
				Instantiate(RAGDOLL_HANDGUN_01_FALL,transform.position,transform.rotation);
				Player_Animar.active = false;
				}
				
				if(MELEE_01 == true)
				{
				GetComponent<NetworkView>().RPC("MANDAR_SERVER_CRIAR_RAGDOLL_FALL_MELEE_01",RPCMode.Server);				
				Instantiate(RAGDOLL_MELEE_01_FALL,transform.position,transform.rotation);
				Player_Animar.active = false;
				}
				
				if(SNIPER_01 == true)
				{
				GetComponent<NetworkView>().RPC("MANDAR_SERVER_CRIAR_RAGDOLL_FALL_SNIPER_01",RPCMode.Server);				
				Instantiate(RAGDOLL_SNIPER_01_FALL,transform.position,transform.rotation);
				Player_Animar.active = false;
				}				
			}			
		}
		
		if(Network.isServer)
		{
			// Buffered, so peers that connect later still receive this call.
			GetComponent<NetworkView>().RPC("SERVER_CAPTAIN_IS_DEAD",RPCMode.AllBuffered);
			
			if(gg_by_laser == false && gg_by_fall == false)
			{
			GetComponent<NetworkView>().RPC("SERVER_CRIAR_ZOMBIE",RPCMode.All);				
			Player_Animar.active = false;
			}
			
			if(gg_by_laser == true)
			{
				if(HANDGUN_01 == true)
				{
				GetComponent<NetworkView>().RPC("SERVER_CRIAR_RAGDOLL_LASERS_HANDGUN_01",RPCMode.All);				
				Player_Animar.active = false;
				}
				
				if(MELEE_01 == true)
				{
				GetComponent<NetworkView>().RPC("SERVER_CRIAR_RAGDOLL_LASERS_MELEE_01",RPCMode.All);				
				Player_Animar.active = false;
				}

				if(SNIPER_01 == true)	
				{
				GetComponent<NetworkView>().RPC("SERVER_CRIAR_RAGDOLL_LASERS_SNIPER_01",RPCMode.All);				
				Player_Animar.active = false;
				}
			}
			
			if(gg_by_fall == true)
			{
				if(HANDGUN_01 == true)
				{
				GetComponent<NetworkView>().RPC("SERVER_CRIAR_RAGDOLL_FALL_HANDGUN_01",RPCMode.All);				
				Player_Animar.active = false;
				}
				
				if(MELEE_01 == true)
				{
				GetComponent<NetworkView>().RPC("SERVER_CRIAR_RAGDOLL_FALL_MELEE_01",RPCMode.All);				
				Player_Animar.active = false;
				}
				
				if(SNIPER_01 == true)
				{
				GetComponent<NetworkView>().RPC("SERVER_CRIAR_RAGDOLL_FALL_SNIPER_01",RPCMode.All);				
				Player_Animar.active = false;
				}			
			}	
		}
	
		foreach (GameObject go in GameObject.FindObjectsOfType(typeof(GameObject)))
		go.SendMessage("gg",SendMessageOptions.DontRequireReceiver);		   	
		
		// Meters are reset after the gg broadcast, so the later checks in Update can't fire again.
		fome = 0; sede = 0;
		
		foreach (GameObject go in GameObject.FindObjectsOfType(typeof(GameObject)))
		go.SendMessage("mensagem_desconectar_servidor",SendMessageOptions.DontRequireReceiver);
		
        foreach (GameObject go in GameObject.FindObjectsOfType(typeof(GameObject)))
        go.SendMessage("desativar_blur_camera_menu",SendMessageOptions.DontRequireReceiver);	
	
		foreach (GameObject go in GameObject.FindObjectsOfType(typeof(GameObject)))
		go.SendMessage("funcao_ir_menu",SendMessageOptions.DontRequireReceiver);
		   	
	}
	
	/// <summary>
	/// Forwards the buffered RPC as SERVER_CAPTAIN_IS_DEAD_MESSAGE to every GameObject on the
	/// receiving peer.
	/// </summary>
	[RPC]
	public void SERVER_CAPTAIN_IS_DEAD()
	{
	        foreach (GameObject go in GameObject.FindObjectsOfType(typeof(GameObject)))
        	go.SendMessage("SERVER_CAPTAIN_IS_DEAD_MESSAGE",SendMessageOptions.DontRequireReceiver);
	}
	
	/// <summary>
	/// Sent to RPCMode.Server, so the Network.Instantiate branch runs there. Player_Animar is
	/// hidden on whichever peer runs this.
	/// </summary>
	[RPC]
	public void MANDAR_SERVER_CRIAR_ZOMBIE()
	{
		if(Network.isServer)
		Network.Instantiate(ZOMBIE_PLAYER,transform.position,transform.rotation,0);
		Player_Animar.active = false;
	}
	
	/// <summary>
	/// Sent to all peers: only the server instantiates, and each peer hides this player's animated
	/// model.
	/// </summary>
	[RPC]
	public void SERVER_CRIAR_ZOMBIE()
	{
		if(Network.isServer)
		Network.Instantiate(ZOMBIE_PLAYER,transform.position,transform.rotation,0);
		Player_Animar.active = false;
	}	
	
	/// <summary>
	/// The ragdoll RPC pairs below follow the same pattern, each with its own prefab.
	/// </summary>
	[RPC]
	public void MANDAR_SERVER_CRIAR_RAGDOLL_LASERS_HANDGUN_01()
	{
		if(Network.isServer)
		Network.Instantiate(RAGDOLL_HANDGUN_01,transform.position,transform.rotation,0);
		Player_Animar.active = false;
	}
	
	[RPC]
	public void SERVER_CRIAR_RAGDOLL_LASERS_HANDGUN_01()
	{
		if(Network.isServer)
		Network.Instantiate(RAGDOLL_HANDGUN_01,transform.position,transform.rotation,0);
		Player_Animar.active = false;
	}	
	
	[RPC]
	public void MANDAR_SERVER_CRIAR_RAGDOLL_LASERS_MELEE_01()
	{
		if(Network.isServer)
		Network.Instantiate(RAGDOLL_MELEE_01,transform.position,transform.rotation,0);
		Player_Animar.active = false;
	}
	
	[RPC]
	public void SERVER_CRIAR_RAGDOLL_LASERS_MELEE_01()
	{
		if(Network.isServer)
		Network.Instantiate(RAGDOLL_MELEE_01,transform.position,transform.rotation,0);
		Player_Animar.active = false;
	}	
		
	[RPC]
	public void MANDAR_SERVER_CRIAR_RAGDOLL_LASERS_SNIPER_01()
	{
		if(Network.isServer)
		Network.Instantiate(RAGDOLL_SNIPER_01,transform.position,transform.rotation,0);
		Player_Animar.active = false;
	}
	
	[RPC]
	public void SERVER_CRIAR_RAGDOLL_LASERS_SNIPER_01()
	{
		if(Network.isServer)
		Network.Instantiate(RAGDOLL_SNIPER_01,transform.position,transform.rotation,0);
		Player_Animar.active = false;
	}	

	[RPC]
	public void MANDAR_SERVER_CRIAR_RAGDOLL_FALL_HANDGUN_01()
	{
		if(Network.isServer)
		Network.Instantiate(RAGDOLL_HANDGUN_01_FALL,transform.position,transform.rotation,0);
		Player_Animar.active = false;
	}
	
	[RPC]
	public void SERVER_CRIAR_RAGDOLL_FALL_HANDGUN_01()
	{
		if(Network.isServer)
		Network.Instantiate(RAGDOLL_HANDGUN_01_FALL,transform.position,transform.rotation,0);
		Player_Animar.active = false;
	}	
	
	[RPC]
	public void MANDAR_SERVER_CRIAR_RAGDOLL_FALL_MELEE_01()
	{
		if(Network.isServer)
		Network.Instantiate(RAGDOLL_MELEE_01_FALL,transform.position,transform.rotation,0);
		Player_Animar.active = false;
	}
	
	[RPC]
	public void SERVER_CRIAR_RAGDOLL_FALL_MELEE_01()
	{
		if(Network.isServer)
		Network.Instantiate(RAGDOLL_MELEE_01_FALL,transform.position,transform.rotation,0);
		Player_Animar.active = false;
	}	
		
	[RPC]
	public void MANDAR_SERVER_CRIAR_RAGDOLL_FALL_SNIPER_01()
	{
		if(Network.isServer)
		Network.Instantiate(RAGDOLL_SNIPER_01_FALL,transform.position,transform.rotation,0);
		Player_Animar.active = false;
	}
	
	[RPC]
	public void SERVER_CRIAR_RAGDOLL_FALL_SNIPER_01()
	{
		if(Network.isServer)
		Network.Instantiate(RAGDOLL_SNIPER_01_FALL,transform.position,transform.rotation,0);
		Player_Animar.active = false;
	}	
	
	/// <summary>
	/// A plain Instantiate, so every peer that receives the RPC creates its own copy of the effect.
	/// </summary>
	[RPC]
	public void RPC_instanciar_sangue_humano()
	{
		Instantiate(sangue_01,sangue_01_point.transform.position,sangue_01_point.transform.rotation);
	}

	
	/// <summary>
	/// The owner applies damage directly. A non-owner broadcasts RPC_atacado_por_zombie_01, whose
	/// isMine guard means only the owner's copy loses vida. Blood is broadcast either way. At 16
	/// per hit, 100 vida dies on hit 7 (4 becomes -12) and 200 on hit 13 (8 becomes -8).
	/// </summary>
	public void atacado_por_zombie_01()
	{
		if(GetComponent<NetworkView>().isMine)
		{
		SERVER_atacado_por_zombie_01();
        gameObject.GetComponent<NetworkView>().RPC("RPC_instanciar_sangue_humano",RPCMode.All);	
		}
		
		if(!GetComponent<NetworkView>().isMine)
		{
        gameObject.GetComponent<NetworkView>().RPC("RPC_atacado_por_zombie_01",RPCMode.All);		
        gameObject.GetComponent<NetworkView>().RPC("RPC_instanciar_sangue_humano",RPCMode.All);	
		}
	}
	
	/// <summary>
	/// Takes 16 vida and triggers the camera hit effect, unless already dead.
	/// </summary>
	public void SERVER_atacado_por_zombie_01()
	{
		if (gg == false)
		{		
        foreach (GameObject go in GameObject.FindObjectsOfType(typeof(GameObject)))
        go.SendMessage("HIT_EFEITO_CAM",SendMessageOptions.DontRequireReceiver);

		vida = vida - 16;
		}
	}

	/// <summary>
	/// The same damage, taken only on the peer that owns this player.
	/// </summary>
	[RPC]
	public void RPC_atacado_por_zombie_01()
	{
		if (GetComponent<NetworkView>().isMine && gg == false)
		{		
        foreach (GameObject go in GameObject.FindObjectsOfType(typeof(GameObject)))
        go.SendMessage("HIT_EFEITO_CAM",SendMessageOptions.DontRequireReceiver);

		vida = vida - 16;
		}
	}	

	/// <summary>
	/// The _02 and _03 variants match _01, except that damage comes before the hit-effect
	/// broadcast.
	/// </summary>
	public void atacado_por_zombie_02()
	{
		if(GetComponent<NetworkView>().isMine)
		{
		SERVER_atacado_por_zombie_02();
        gameObject.GetComponent<NetworkView>().RPC("RPC_instanciar_sangue_humano",RPCMode.All);	
		}
		
		if(!GetComponent<NetworkView>().isMine)
		{
        gameObject.GetComponent<NetworkView>().RPC("RPC_atacado_por_zombie_02",RPCMode.All);		
        gameObject.GetComponent<NetworkView>().RPC("RPC_instanciar_sangue_humano",RPCMode.All);	
		}
	}
		
	public void SERVER_atacado_por_zombie_02()
	{
		if (gg == false)
		{		
		vida = vida - 16;
        foreach (GameObject go in GameObject.FindObjectsOfType(typeof(GameObject)))
        go.SendMessage("HIT_EFEITO_CAM",SendMessageOptions.DontRequireReceiver);
		}
	}

	[RPC]
	public void RPC_atacado_por_zombie_02()
	{
		if (GetComponent<NetworkView>().isMine && gg == false)
		{		
		vida = vida - 16;
        foreach (GameObject go in GameObject.FindObjectsOfType(typeof(GameObject)))
        go.SendMessage("HIT_EFEITO_CAM",SendMessageOptions.DontRequireReceiver);
		}
	}


	public void atacado_por_zombie_03()
	{
		if(GetComponent<NetworkView>().isMine)
		{
		SERVER_atacado_por_zombie_03();
        gameObject.GetComponent<NetworkView>().RPC("RPC_instanciar_sangue_humano",RPCMode.All);	
		}
		
		if(!GetComponent<NetworkView>().isMine)
		{
        gameObject.GetComponent<NetworkView>().RPC("RPC_atacado_por_zombie_03",RPCMode.All);		
        gameObject.GetComponent<NetworkView>().RPC("RPC_instanciar_sangue_humano",RPCMode.All);	
		}
	}
	
	public void SERVER_atacado_por_zombie_03()
	{
		if (gg == false)
		{		
		vida = vida - 16;
        foreach (GameObject go in GameObject.FindObjectsOfType(typeof(GameObject)))
        go.SendMessage("HIT_EFEITO_CAM",SendMessageOptions.DontRequireReceiver);
		}
	}
	
	[RPC]
	public void RPC_atacado_por_zombie_03()
	{
		if (GetComponent<NetworkView>().isMine && gg == false)
		{		
		vida = vida - 16;
        foreach (GameObject go in GameObject.FindObjectsOfType(typeof(GameObject)))
        go.SendMessage("HIT_EFEITO_CAM",SendMessageOptions.DontRequireReceiver);
		}
	}
	
	/// <summary>
	/// Death messages are drawn before the ownership check. All five share one rect, so several
	/// true flags overlap.
	/// </summary>
	public void OnGUI()
	{
		GUI.skin = skin_gg_by;	

		if(gg_by_vida == true)
		GUI.Box (new Rect((Screen.width / 2 - 250), (Screen.height / 2 - 250), 500, 150),"Killed by Infected.");
		
		if(gg_by_fome == true)
		GUI.Box (new Rect((Screen.width / 2 - 250), (Screen.height / 2 - 250), 500, 150),"Killed by Hunger.");
		
		if(gg_by_sede == true)
		GUI.Box (new Rect((Screen.width / 2 - 250), (Screen.height / 2 - 250), 500, 150),"Killed by Thirst.");
		
		if(gg_by_laser == true)
		GUI.Box (new Rect((Screen.width / 2 - 250), (Screen.height / 2 - 250), 500, 150),"Killed by Lasers.");	
		
		if(gg_by_fall == true)
		GUI.Box (new Rect((Screen.width / 2 - 250), (Screen.height / 2 - 250), 500, 150),"Killed by fall.");				
		
		if(GetComponent<NetworkView>().isMine)
		{
		if(DADOS_SERVIDOR.mostrar_comandos == false)
		{
		////////inventory
		GUI.skin = skin_INVENTORY;	
		
		// Each weapon flag draws its ammo count in the same box, so only one flag is expected to
		// be true.
		if(SETA.arma_01 == true)
		GUI.Box (new Rect((Screen.width - 85 - 85), (Screen.height - 85), 75, 75), "" + SETA.arma_01_bullets_atual + "/" + SETA.arma_01_bullets_EXTRAS);

		if(SETA.arma_02 == true)
		GUI.Box (new Rect((Screen.width - 85 - 85), (Screen.height - 85), 75, 75), "" + SETA.arma_02_bullets_atual + "/" + SETA.arma_02_bullets_EXTRAS);
		
		if(SETA.arma_03 == true)
		GUI.Box (new Rect((Screen.width - 85 - 85), (Screen.height - 85), 75, 75), "" + SETA.arma_03_bullets_atual + "/" + SETA.arma_03_bullets_EXTRAS);
		
		GUI.Box (new Rect((Screen.width - 85 - 85) + 42.5f, (Screen.height - 85) - 72.5f, 75, 75), "" + vida + "%");
		
		GUI.skin = skin_INVENTORY;
		// GUI.Toggle writes INVENTORY on each OnGUI pass; it and the E key edit the same static.
		INVENTORY = GUI.Toggle(new Rect((Screen.width - 110), (Screen.height - 110), 100, 100),INVENTORY, "E");		
		
		// Edge detection: the first pass after opening plays the open sound, hides the minimap and
		// turns on blur. The first pass after closing plays the close sound and turns blur off.
		if(INVENTORY == true && pode_tocar_som_toggle == true)
		{
		Instantiate(som_botao_abrindo,transform.position,transform.rotation);
		pode_tocar_som_toggle = false;
		DADOS_SERVIDOR.MINIMAP_TRUE = false;
		
        foreach (GameObject go in GameObject.FindObjectsOfType(typeof(GameObject)))
        go.SendMessage("mensagem_blur_camera_menu",SendMessageOptions.DontRequireReceiver);	
		
		}
		
		if(INVENTORY == false && pode_tocar_som_toggle == false)
		{
	
		Instantiate(som_botao_fechando,transform.position,transform.rotation);
		pode_tocar_som_toggle = true;
		
        foreach (GameObject go in GameObject.FindObjectsOfType(typeof(GameObject)))
        go.SendMessage("desativar_blur_camera_menu",SendMessageOptions.DontRequireReceiver);
		
		}

		//inventory		
		if(INVENTORY == true && DADOS_SERVIDOR.mostrar_comandos == false && Cenario_01.menu == false)
		{
		// A 500-by-500 panel centred on screen; the labels and boxes below are positioned relative
		// to it.
		GUI.Box (new Rect((Screen.width / 2 - 250), (Screen.height / 2 - 250 - 2), 500, 500),"");
		GUI.skin = skin_vida;
		
		GUI.Label  (new Rect((Screen.width  / 2 - 125),(Screen.height  / 2 - 250 + 500),250,50),
		"Difficulty : " + DADOS_SERVIDOR.DIFFICULTY_BUFFERED_STRING);
		
		// Badge levels 1 through 10 each show a title; any other level shows none.
		if(ZOMBIES_KILLED_AND_BADGE.badge_level == 1)
		GUI.Label  (new Rect((Screen.width  / 2 - 250),(Screen.height  / 2 - 250 - 50),500,50),
		"Survivor");
		
		if(ZOMBIES_KILLED_AND_BADGE.badge_level == 2)
		GUI.Label  (new Rect((Screen.width  / 2 - 250),(Screen.height  / 2 - 250 - 50),500,50),
		"Hunter");
		
		if(ZOMBIES_KILLED_AND_BADGE.badge_level == 3)
		GUI.Label  (new Rect((Screen.width  / 2 - 250),(Screen.height  / 2 - 250 - 50),500,50),
		"Ranger");
		
		if(ZOMBIES_KILLED_AND_BADGE.badge_level == 4)
		GUI.Label  (new Rect((Screen.width  / 2 - 250),(Screen.height  / 2 - 250 - 50),500,50),
		"Thinker");
		
		if(ZOMBIES_KILLED_AND_BADGE.badge_level == 5)
		GUI.Label  (new Rect((Screen.width  / 2 - 250),(Screen.height  / 2 - 250 - 50),500,50),
		"Tactical");
		
		if(ZOMBIES_KILLED_AND_BADGE.badge_level == 6)
		GUI.Label  (new Rect((Screen.width  / 2 - 250),(Screen.height  / 2 - 250 - 50),500,50),
		"Adept");
		
		if(ZOMBIES_KILLED_AND_BADGE.badge_level == 7)
		GUI.Label  (new Rect((Screen.width  / 2 - 250),(Screen.height  / 2 - 250 - 50),500,50),
		"Expert");
		
		if(ZOMBIES_KILLED_AND_BADGE.badge_level == 8)
		GUI.Label  (new Rect((Screen.width  / 2 - 250),(Screen.height  / 2 - 250 - 50),500,50),
		"Specialist Survivor");
		
		if(ZOMBIES_KILLED_AND_BADGE.badge_level == 9)
		GUI.Label  (new Rect((Screen.width  / 2 - 250),(Screen.height  / 2 - 250 - 50),500,50),
		"Enhanced Survivor");
		
		if(ZOMBIES_KILLED_AND_BADGE.badge_level == 10)
		GUI.Label  (new Rect((Screen.width  / 2 - 250),(Screen.height  / 2 - 250 - 50),500,50),
		"Professional Survivor");
		
		// The three meters side by side, 125 pixels apart, centred on the screen.
		GUI.Box (new Rect((Screen.width / 2 - 50), (Screen.height / 2 - 250 + 10), 100, 100),
		"Thirst\n" + sede + "%");

		GUI.Box (new Rect((Screen.width / 2 - 50 - 125), (Screen.height / 2 - 250 + 10), 100, 100),
		"Hunger\n" + fome + "%");
		
		GUI.Box (new Rect((Screen.width / 2 - 50 + 125), (Screen.height / 2 - 250 + 10), 100, 100),
		"Health\n" + vida + "%");	
		
		if(store == false)
		GUI.Box (new Rect((Screen.width / 2) - 100, (Screen.height / 2) - 27, 200, 50),
		"no nearby racks");					
		
		if(store == true)
		{

		GUI.skin = skin_store;
			
		GUI.Box (new Rect((Screen.width / 2) - 100, (Screen.height / 2) - 25 + 20, 200, 50), 
		"credits\n    *" + choices);
		
		GUI.skin = skin_store;
		
			// Costs one credit and restores vida to the kind's maximum; with zero credits the
			// click does nothing.
			if (GUI.Button(new Rect((Screen.width / 2 - 150), (Screen.height / 2 - 150 - 10), 150, 150), "heal\nwounds")) 
			{
				if(choices >= 1)
				{
				GetComponent<AudioSource>().PlayOneShot(som_botao_01);					
				GetComponent<AudioSource>().PlayOneShot(som_first_aid);					
				
				if(HANDGUN_01 == true || SNIPER_01 == true)
				vida = 100;
				
				if(MELEE_01 == true)
				vida = 200;
				
		        foreach (GameObject go in GameObject.FindObjectsOfType(typeof(GameObject)))
        		go.SendMessage("WOUNDS_HEALED",SendMessageOptions.DontRequireReceiver);
				
				choices = choices - 1;
				}
			}
		
		GUI.skin = skin_store;
		
		// The ammo button appears only for gun kinds and the axe-repair button only for melee,
		// both in the same spot.
		if(HANDGUN_01 == true || SNIPER_01 == true)
			if (GUI.Button(new Rect((Screen.width / 2), (Screen.height / 2 - 150 - 10), 150, 150), "fill\nammo")) 
			{
				if(choices >= 1)
				{
				GetComponent<AudioSource>().PlayOneShot(som_botao_01);
				GetComponent<AudioSource>().PlayOneShot(som_ammo);
					       
		        foreach (GameObject go in GameObject.FindObjectsOfType(typeof(GameObject)))
        		go.SendMessage("FILL_AMMO",SendMessageOptions.DontRequireReceiver);
			
		        foreach (GameObject go in GameObject.FindObjectsOfType(typeof(GameObject)))
        		go.SendMessage("MAXIMUM_AMMUNITION",SendMessageOptions.DontRequireReceiver);		
				
				choices = choices - 1;
				}
			}
		
		GUI.skin = skin_store;
				
		if(MELEE_01 == true)
			if (GUI.Button(new Rect((Screen.width / 2), (Screen.height / 2 - 150 - 10), 150, 150), "repair\naxe")) 
			{
				if(choices >= 1)
				{
				GetComponent<AudioSource>().PlayOneShot(som_botao_01);
				// Axe repair uses the ammo sound and also broadcasts FILL_AMMO alongside
				// AXE_REPAIRED.
				GetComponent<AudioSource>().PlayOneShot(som_ammo);
		        foreach (GameObject go in GameObject.FindObjectsOfType(typeof(GameObject)))
        		go.SendMessage("FILL_AMMO",SendMessageOptions.DontRequireReceiver);
			
		        foreach (GameObject go in GameObject.FindObjectsOfType(typeof(GameObject)))
        		go.SendMessage("AXE_REPAIRED",SendMessageOptions.DontRequireReceiver);		
				
				
				choices = choices - 1;
				}
			}		
		
		GUI.skin = skin_store;
			
			// Sets fome straight to 0 for one credit.
			if (GUI.Button(new Rect((Screen.width / 2 - 150), (Screen.height / 2 + 10), 150, 150), "satisfy\nhunger")) 
			{
				if(choices >= 1)
				{
				GetComponent<AudioSource>().PlayOneShot(som_botao_01);
				GetComponent<AudioSource>().PlayOneShot(som_eat);
				fome = 0;
		        foreach (GameObject go in GameObject.FindObjectsOfType(typeof(GameObject)))
        		go.SendMessage("HUNGER_SATISFIED",SendMessageOptions.DontRequireReceiver);	
				
				choices = choices - 1;
				}
			}
		
		GUI.skin = skin_store;
			
			// Sets sede straight to 0 for one credit.
			if (GUI.Button(new Rect((Screen.width / 2), (Screen.height / 2 + 10), 150, 150), "satisfy\nthirst")) 
			{
				if(choices >= 1)
				{
				GetComponent<AudioSource>().PlayOneShot(som_botao_01);
				GetComponent<AudioSource>().PlayOneShot(som_drink);
				sede = 0;
		        foreach (GameObject go in GameObject.FindObjectsOfType(typeof(GameObject)))
        		go.SendMessage("THIRST_SATISFIED",SendMessageOptions.DontRequireReceiver);	
				
				choices = choices - 1;
				}
			}
		}

		
		GUI.skin = skin_vida;
		}		
		}

		}
	}
	
	/// <summary>
	/// Cooldown example: with FrequenciaAnimAtacar at 0.5 and the last attack at 10.0, the next RPC
	/// goes out only once Time.time exceeds 10.5. Only the owner sends, and peers play the clip
	/// through the RPC.
	/// </summary>
	public void FUNCAO_ANIMACAO_ATACANDO()
	{
		if(GetComponent<NetworkView>().isMine)
		{	
		if(Player_Animar)
		if(Time.time > FrequenciaAnimAtacar + UltimoAnimAtaque)
		{
			if(HANDGUN_01 == true)
			GetComponent<NetworkView>().RPC("ANIMACAO_HANDGUN_ATTACK_01",RPCMode.All);	
	
			if(MELEE_01 == true)
			GetComponent<NetworkView>().RPC("ANIMACAO_MELLE_ATTACK_01",RPCMode.All);	
		
			if(SNIPER_01 == true)
			GetComponent<NetworkView>().RPC("ANIMACAO_SNIPER_ATTACK_01",RPCMode.All);	
			
			UltimoAnimAtaque = Time.time;
		}
		}	
	}
	
	/// <summary>
	/// Must be started with StartCoroutine. The credit counts at once; the effect appears one
	/// second later, and non-owners do nothing.
	/// </summary>
	public IEnumerator choice_mais_1()
	{
		if(GetComponent<NetworkView>().isMine)
		{
		choices = choices + 1;
		yield return new WaitForSeconds (1);
		Instantiate(credit_conceived,transform.position,transform.rotation);
		}		
	}

	/// <summary>
	/// No ownership or cooldown check here; the skill RPC goes to all peers whenever this is
	/// called.
	/// </summary>
	public void ANIMACAO_SKILL_01()
	{
		if(HANDGUN_01 == true)
		GetComponent<NetworkView>().RPC("ANIMACAO_HANDGUN_ATTACK_SKILL_01",RPCMode.All);	

		if(MELEE_01 == true)
		GetComponent<NetworkView>().RPC("ANIMACAO_MELLE_ATTACK_SKILL_01",RPCMode.All);	
	
		if(SNIPER_01 == true)		
		GetComponent<NetworkView>().RPC("ANIMACAO_SNIPER_ATTACK_SKILL_01",RPCMode.All);	
	}
	
	/// <summary>
	/// Restarts the shared attack cooldown, so a skill use delays the next normal attack by
	/// FrequenciaAnimAtacar.
	/// </summary>
	public void cool_down_melee_atack_by_using_skill()
	{
		UltimoAnimAtaque = Time.time;
	}
	
	/// <summary>
	/// Stuns for four seconds and starts the SKILLS and SETA stun coroutines. Calls during the stun
	/// are ignored, so stuns don't stack or extend.
	/// </summary>
	public IEnumerator stun_player()
	{
		if(GetComponent<NetworkView>().isMine)
		{
		if(stuned == false)
		{
		stuned = true;

		StartCoroutine(GetComponent<SKILLS>().stun_player());
		StartCoroutine(MarkerTarget.gameObject.GetComponent<SETA>().stun_player());
		
		foreach (GameObject go in GameObject.FindObjectsOfType(typeof(GameObject)))
        go.SendMessage("ativar_camera_shake_01",SendMessageOptions.DontRequireReceiver);

		yield return new WaitForSeconds (4);

		stuned = false;
		}
		}
	}
	
	/// <summary>
	/// Takes 1 vida per accepted call and locks for one second, so repeated calls remove at most
	/// one point per second.
	/// </summary>
	public IEnumerator poison_player()
	{
		if(GetComponent<NetworkView>().isMine)
		{
		if(poisoned == false)
		{
		poisoned = true;
		
		vida = vida - 1;
		
		StartCoroutine(GetComponent<SKILLS>().poison_player());
		StartCoroutine(MarkerTarget.gameObject.GetComponent<SETA>().poison_player());
		
		foreach (GameObject go in GameObject.FindObjectsOfType(typeof(GameObject)))
        go.SendMessage("ativar_camera_shake_01",SendMessageOptions.DontRequireReceiver);

		yield return new WaitForSeconds (1);

		poisoned = false;
		}
		}	
	}
}
