/*
 * Spawns a random prefab from obj at this transform. It does so once more than FrequenciaAtacar
 * seconds have passed since the last spawn.
 */
using UnityEngine;
using System;
using Boo.Lang;

[Serializable]
public class instanciar_objeto_atacar : MonoBehaviour
{
	//pode atacar?
	public float FrequenciaAtacar = 0.5f;
	/// <summary>
	/// Starts at 0, so the first spawn comes once Time.time passes FrequenciaAtacar. Each spawn
	/// then resets it to the current time.
	/// </summary>
	public float UltimoAtaque;
	
	public GameObject[] obj;
	
	public virtual void Update ()
	{
		if(Time.time > FrequenciaAtacar + UltimoAtaque)
		{
			Instantiate(obj[UnityEngine.Random.Range(0, obj.Length)], transform.position, transform.rotation);
			UltimoAtaque = Time.time;		
			
			
		}
		
		
	}
}
