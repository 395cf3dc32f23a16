/*
 * When funcao_tocar_passos_default is called, spawns one random prefab from passos_default at this
 * object's position and rotation.
 */
using UnityEngine;
using System;
using Boo.Lang;

[Serializable]
public class intanciar_objeto_random : MonoBehaviour
{

	public GameObject[] passos_default;
	
	
	public virtual void funcao_tocar_passos_default ()
	{
		//Choose random one
		var random = UnityEngine.Random.Range(0, passos_default.Length);
		
		Instantiate(passos_default[random], transform.position, transform.rotation);
	}
}
