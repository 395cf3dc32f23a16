/*
 * On start, spawns one randomly picked passos_default prefab at this position and rotation. The
 * upper bound of Range is excluded.
 */
using UnityEngine;
using System;
using Boo.Lang;

[Serializable]
public class intanciar_objeto_randomStart : MonoBehaviour
{

	public GameObject[] passos_default;
	
    public virtual void Start ()
    {

		var random = UnityEngine.Random.Range(0, passos_default.Length);
		
		Instantiate(passos_default[random], transform.position, transform.rotation);
	}
}
