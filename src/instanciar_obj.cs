/*
 * Each time instanciar_obj_animacao is called, spawns a copy of obj at this object's position and
 * rotation.
 */
using UnityEngine;
using System;
using Boo.Lang;

[Serializable]
public class instanciar_obj : MonoBehaviour
{
	public GameObject obj;
	
	public virtual void instanciar_obj_animacao ()
	{
		UnityEngine.Object.Instantiate(obj,transform.position,transform.rotation);
	}
}
