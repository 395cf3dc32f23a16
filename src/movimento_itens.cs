/*
 * Plays item animations from static movement flags and handles right-mouse aiming with a one-shot
 * sound. Each frame, Update copies the flags into inspector-visible debug fields, then runs
 * independent checks. A later CrossFade in the same frame overrides an earlier one, so shooting
 * and aiming win over walking.
 */
using UnityEngine;

[System.Serializable]
public class movimento_itens : MonoBehaviour
{
	/// <summary>
	/// Static, so every instance shares these flags; each Start resets all of them to false.
	/// </summary>
	public static bool parado;
	public static bool andando;
	public static bool andando_rapido;
	public static bool andando_agachado;
	public static bool atirando;
	public static bool mirando;
	public bool parado_debug;
	public bool andando_debug;
	public bool andando_rapido_debug;
	public bool andando_agachado_debug;
	public bool atirando_debug;
	public bool mirando_debug;
	
	public bool pode_dar_som_mirando = true;
	public AudioClip som_mirando;

	void Start ()
	{
		parado = false;
		andando = false;
		andando_rapido = false;
		andando_agachado = false;
		atirando = false;
		mirando = false;
		pode_dar_som_mirando = true;
	}

	void Update()
	{
		
		parado_debug = parado;
		andando_debug = andando;
		andando_rapido_debug = andando_rapido;
		andando_agachado_debug = andando_agachado;
		atirando_debug = atirando;
		mirando_debug = mirando;
		
		//parado
		
		if(parado && !atirando && !mirando)
		{
		GetComponent<Animation>()["item_parado"].speed = 1.0f;
		GetComponent<Animation>().CrossFade ("item_parado", 0.2f);
		}
		
		//andando
		
		if(andando && !atirando && !mirando)
		{
		GetComponent<Animation>()["item_andando"].speed = 1.0f;
		GetComponent<Animation>().CrossFade ("item_andando", 0.2f);
		}
		
		// Unlike the other walking checks, this one skips !mirando, though aiming cannot start
		// while andando_rapido is true.
		if(andando_rapido && !atirando)
		{
		GetComponent<Animation>()["item_andando"].speed = 1.5f;
		GetComponent<Animation>().CrossFade ("item_andando", 0.2f);
		}

		if(andando_agachado && !atirando && !mirando)
		{
		GetComponent<Animation>()["item_andando"].speed = 0.7f;
		GetComponent<Animation>().CrossFade ("item_andando", 0.2f);
		}
		
		//atirando
		
		if(atirando)
		{
		GetComponent<Animation>()["item_atirando"].speed = 1.0f;
		// A zero fade time switches to the firing clip at once.
		GetComponent<Animation>().CrossFade ("item_atirando", 0.0f);
		}
		
		//mirando
		
		if(mirando)
		{
		GetComponent<Animation>()["item_mirando"].speed = 1.0f;
		GetComponent<Animation>().CrossFade ("item_mirando", 0.2f);
		}
		
		//mira do personagem.
		
		if(Input.GetMouseButton(1) && !andando_rapido)
		{
		
		// Set after the animation checks, so those checks see the previous frame's value.
		mirando = true; //ativa a mira
		
		// The sound plays once per hold; the else branch rearms it when the button is released or
		// andando_rapido becomes true.
		if(pode_dar_som_mirando)
		{
		GetComponent<AudioSource>().PlayOneShot(som_mirando);
		pode_dar_som_mirando = false;
		}
		
		}
		else
		{
		mirando = false; //desativa a mira
		pode_dar_som_mirando = true;
		}
	}
}
