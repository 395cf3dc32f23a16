/*
 * The owning peer sends its player name to all peers once, through the Player_Online RPC. The name
 * comes from the saved nome_player_salvo preference, or "Player" when that is missing or empty.
 */
using UnityEngine;
using System;
using Boo.Lang;

[Serializable]
public class enviar_nome_player : MonoBehaviour
{

	public string Player_Name = "Player";
	
	public bool pode_mandar_nome = true;
	
    public virtual void Start ()
    {
        pode_mandar_nome = true;
    }
	
    public virtual void Update ()
    {
        if(GetComponent<NetworkView>().isMine == true && pode_mandar_nome == true)
        {
            // These two checks are opposites, so exactly one of them sets Player_Name.
            if(!String.IsNullOrEmpty(PlayerPrefs.GetString("nome_player_salvo")))
            {
                Player_Name = PlayerPrefs.GetString("nome_player_salvo");
            }

            if(String.IsNullOrEmpty(PlayerPrefs.GetString("nome_player_salvo")))
            {
                Player_Name = "Player";
            }            

            GetComponent<NetworkView>().RPC("Player_Online",RPCMode.All,Player_Name);
            
            // Clearing the flag limits the broadcast to one send per Start.
            pode_mandar_nome = false;
        }
	}
	
	[RPC]
	public virtual void Player_Online (String nome_final)
	{
		// This copy keeps the name its owner sent, and logs it.
		Player_Name = nome_final;
		
		Debug.Log(nome_final);
	}
}
