/*
 * Holds the sounds, textures, skins, scene objects, flags and carousel state for a
 * player-selection screen, and each frame keeps the carousel index within 1 to 10.
 */
using UnityEngine;

[System.Serializable]
public class who_are_you : MonoBehaviour
{
	public AudioClip som_botao;
	
	public Texture2D fundo_male_01;
	
	public Texture2D fundo_female_01;
	
	public Texture2D fundo_earth;
	
	public GUISkin skin_menus_servidor;
	
	public GUISkin skin_id;
	
	public GUISkin skin_seta;
	
	public GUISkin skin_whoareyou;
	
	public GUISkin skin_idade;
	
	public GameObject camera_01;
	
	public GameObject cinematic;
	
	public GameObject fade_out;
	
	public GameObject objetos_whoareyou;
	
	public bool pode_escolher;
	
	public bool please_change_your_name;
	
	public int carrousel;
	
	public int carrousel_salvo;
	
	public string player_chosen;
	
	public string nome_jogador_escolher;
	
	public who_are_you()
	{
		pode_escolher = true;
		carrousel = 1;
		carrousel_salvo = 1;
		player_chosen = "male_01";
		nome_jogador_escolher = string.Empty;
	}

	/// <summary>
	/// The clamp runs after other code changes carrousel, so 0 becomes 1 and 12 becomes 10, while
	/// values already in range stay as they are.
	/// </summary>
	public virtual void Update()
	{
		if (carrousel <= 1)
		{
			carrousel = 1;
		}
		if (carrousel >= 10)
		{
			carrousel = 10;
		}
	}
}
