/*
 * Plays the wave animation on WAVE_01 when the static flag allows, otherwise sets y to 0; without
 * a network session the Animation component is disabled every frame.
 */
using UnityEngine;

public class modulos : MonoBehaviour
{
    public static bool pode_animar_wave_1  = true;
    public bool DBpode_animar_wave_1  = true;

	public void Start ()
	{
	pode_animar_wave_1 = true;
	}
	
	public void Update ()
	{
			if (!Network.isClient && !Network.isServer)
			{
        this.GetComponent<Animation>().enabled = false;
			}	

	
	// Copies the static flag into an instance field each frame.
	DBpode_animar_wave_1 = pode_animar_wave_1;
	}
	
	public void WAVE_01 ()
	{
	{
	if (pode_animar_wave_1)
	{
	GetComponent<Animation>().Play("WAVE_1_ANIM");
	Debug.Log("WAVE 1 RPC");
	}	
	if (!pode_animar_wave_1)
	{
  Vector3 posicao = this.transform.position;
  posicao.y = 0;
  this.transform.position = posicao;
  Debug.Log("NAO PODE MOVER PLATAFORMA");
  }
  	
	}

	
		
	}
}
