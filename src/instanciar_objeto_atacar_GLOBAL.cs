/*
 * Like a per-object timed spawner, but the last-spawn time is static and so shared by every
 * instance of this class.
 */
using UnityEngine;
using System;
using Boo.Lang;

[Serializable]
public class instanciar_objeto_atacar_GLOBAL : MonoBehaviour
{
	//pode atacar?
	public float FrequenciaAtacar = 0.5f;
	/// <summary>
	/// Whichever instance spawns first resets the shared time. The others then also wait out their
	/// own FrequenciaAtacar from that moment.
	/// </summary>
	[NonSerialized]
	public static float UltimoAtaque;
	
	public GameObject[] obj;
	
	public virtual void Update ()
	{
		if(Time.time > FrequenciaAtacar + UltimoAtaque)
		{

			
			// Range with int arguments excludes obj.Length, so every index it returns is valid.
			Instantiate(obj[UnityEngine.Random.Range(0, obj.Length)], transform.position, transform.rotation);
			UltimoAtaque = Time.time;		
			
			
		}

	}
}
