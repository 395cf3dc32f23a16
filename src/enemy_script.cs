/*
 * Runs one networked enemy: its health, its on-screen health bar, what happens when it reaches the
 * player's house, the gold reward on death, and its state sync. On the server, Start scales the
 * health values by difficulty and player count. Those values reach other peers through
 * OnSerializeNetworkView. Every frame, Update turns the health into a bar width. When health hits
 * zero, the owner sends the gold RPC once and network-destroys both this object and enemy_holder.
 * OnTriggerEnter zeroes health on reaching the house, which leads to that same destroy path
 * without a reward.
 */
using UnityEngine;
using System;
using Boo.Lang;

[Serializable]
public class enemy_script : MonoBehaviour
{
	
	public GameObject enemy_holder;
	
	/// <summary>
	/// The enemy's live health. Update copies it into curHp, and reaching zero or below triggers
	/// death.
	/// </summary>
	public float vida_atual_enemy = 100f;
	public float speed_atual_enemy = 1f;
	
	public bool pode_mandar_gold_e_xp = true;
	public int gold = 12;
	
	public GameObject gold_sound;
	
	
	public bool pode_mandar_mensagem_menos_uma_vida = true;
	
	
	/// <summary>
	/// Bar values. maxHp is the divisor for the bar width, so it has to stay above zero.
	/// </summary>
	public float curHp = 100f;
	public float maxHp = 100f;
	public GUITexture HpBarTexture;
	public float hpBarLength;
	public float percentOfHP;
	
	
	public int fx_efeito_atual;
	public GameObject fx_frost_01;
	public GameObject fx_fire_01;
	public GameObject fx_poison_01;
	
	public bool pode_mudar_efeito = true;
	
    public virtual void Start ()
    {
		// Scaling runs only on the server. Clients get the scaled values from the stream. A
		// DIFFICULTY outside 1 to 5 leaves all three values unscaled.
		if(Network.isServer)
		{		
			//EASY
			if(criar_conectar.DIFFICULTY == 1)
			{
				// Example: 2 players on EASY gives 100 / 1.5 * 2 ≈ 133.3. With 1 player it is ≈
				// 66.7.
				vida_atual_enemy = vida_atual_enemy / 1.5f * criar_conectar.players_conectados_static;
				
				maxHp = maxHp / 1.5f * criar_conectar.players_conectados_static;
				curHp = curHp / 1.5f * criar_conectar.players_conectados_static;				
			}
			
			//OP
			if(criar_conectar.DIFFICULTY == 2)
			{
				vida_atual_enemy *= criar_conectar.players_conectados_static;
				
				maxHp *= criar_conectar.players_conectados_static;
				curHp *= criar_conectar.players_conectados_static;				
			}
			
			//NORMAL
			if(criar_conectar.DIFFICULTY == 3)
			{
				// Example: 2 players on NORMAL gives 100 * 1.5 * 2 = 300.
				vida_atual_enemy *= 1.5f * criar_conectar.players_conectados_static;
				
				maxHp *= 1.5f * criar_conectar.players_conectados_static;
				curHp *= 1.5f * criar_conectar.players_conectados_static;				
			}
			
			//HARD
			if(criar_conectar.DIFFICULTY == 4)
			{
				vida_atual_enemy *= 2 * criar_conectar.players_conectados_static;
				
				maxHp *= 2 * criar_conectar.players_conectados_static;
				curHp *= 2 * criar_conectar.players_conectados_static;				
			}	
			
			//HARDCORE
			if(criar_conectar.DIFFICULTY == 5)
			{
				vida_atual_enemy *= 2.5f * criar_conectar.players_conectados_static;
				
				maxHp *= 2.5f * criar_conectar.players_conectados_static;
				curHp *= 2.5f * criar_conectar.players_conectados_static;				
			}			 
		}
		
		pode_mandar_mensagem_menos_uma_vida = true;
    }
	
	public virtual void slowed_by_frost_01 ()
	{
		StartCoroutine(enemy_holder.GetComponent<WaypointMover>().Movement_Slowed_By_Frost_01());
	}
	
	public virtual void slowed_by_poison_01 ()
	{
		StartCoroutine(enemy_holder.GetComponent<WaypointMover>().Movement_Slowed_By_Poison_01());
	}	
	
	public virtual void Update ()
	{
		//Hp
        if(vida_atual_enemy >= 0)
		{
			curHp = vida_atual_enemy;

			// Example: curHp 150 of maxHp 300 gives 0.5, so the bar is 50 pixels wide. Full health
			// is 100 pixels.
			percentOfHP = curHp / maxHp;

			hpBarLength = percentOfHP * 100;
			
			HpBarTexture.pixelInset = new Rect(HpBarTexture.pixelInset.x, HpBarTexture.pixelInset.y, hpBarLength, HpBarTexture.pixelInset.height);
		}
		else
		{
			// Reached only while health is negative. The clamp below then sets health to 0, so the
			// next frame takes the branch above again.
			curHp = 1;
		}
						
        //Se for < 0 morreu
        if(vida_atual_enemy < 0)
        {
            vida_atual_enemy = 0;

        }
        
        // Only the owning peer handles death, so the gold RPC and the Network.Destroy calls are
        // issued once and not by every peer.
        if(GetComponent<NetworkView>().isMine)
        {
        //mandar a porra do gold e xp 1x skr
            if (vida_atual_enemy <= 0) 
            {
                // The flag is cleared when the enemy reaches the house, so an enemy that gets
                // there gives no gold.
                if (pode_mandar_mensagem_menos_uma_vida == true) 
                {
                    GetComponent<NetworkView>().RPC("gold_e_xp",RPCMode.All);
                }
                
                //remover todos os rpcs que estão do enemy
                Network.RemoveRPCs(enemy_holder.GetComponent<NetworkView>().viewID);
                
                //destruir enemy
                Network.Destroy(enemy_holder);
                Network.Destroy(gameObject);
            }
		}        
	}
	
    //Colisao
	public virtual void OnTriggerEnter (Collider other)
	{
		//Caso colida com a casa, enviar -1 para todos os players (UIInicial) e destruir o inimigo (EnemyScript)
		if(Network.isServer && other.gameObject.tag == "casa_player" && pode_mandar_mensagem_menos_uma_vida == true)
		{
			// DontRequireReceiver lets the message pass over objects that have no
			// mensagem_menos_uma_vida method without raising an error.
			GameObject[] objects = FindObjectsOfType(typeof(GameObject)) as GameObject[];
            
			for (int i = 0; i < objects.Length; i++)
			{
				objects[i].SendMessage("mensagem_menos_uma_vida", SendMessageOptions.DontRequireReceiver);
			}
			
			// Clearing the flag stops a second house hit from sending another lost life. Zeroing
			// health lets the owner's Update destroy the enemy.
			pode_mandar_mensagem_menos_uma_vida = false;
			vida_atual_enemy = 0;
		}
		
	}

	[RPC]
	public virtual void gold_e_xp ()
	{
		// With RPCMode.All this runs on every peer, and each peer adds to its own static total.
		// The flag caps it at one award per enemy copy.
		if(pode_mandar_gold_e_xp == true)
		{
			Cenario_01.pixels_atuais += gold;
			
			pode_mandar_gold_e_xp = false;
			
		}
	}
	
	public virtual void OnSerializeNetworkView (BitStream stream, NetworkMessageInfo info)
	{
	
		float vida = 0;
		float speed = 0;
		
		//hp
		float curHp_serializado = 0;
		float maxHp_serializado = 0;
		
		// Write and read handle vida, speed, curHp and maxHp in the same order. A mismatch would
		// put each value into the wrong field.
		if(stream.isWriting)
		{
			vida = vida_atual_enemy;
			stream.Serialize(ref vida);
			
			speed = speed_atual_enemy;
			stream.Serialize(ref speed);
			
			curHp_serializado = curHp;
			stream.Serialize(ref curHp_serializado);
			
			maxHp_serializado = maxHp;
			stream.Serialize(ref maxHp_serializado);
		}
		else
		{
			stream.Serialize( ref vida);
			vida_atual_enemy = vida;
			
			stream.Serialize(ref speed);
			speed_atual_enemy = speed;
			
			
			
			stream.Serialize(ref curHp_serializado);
			curHp = curHp_serializado;
			
			stream.Serialize(ref maxHp_serializado);
			maxHp = maxHp_serializado;
		}
	}
}
