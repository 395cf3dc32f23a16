/*
 * After segundos_para_inciar_oclusao seconds (5 by default), shows objetos_casa with all its
 * children every frame while estou_no_trigger is true, and hides them otherwise. Before that delay
 * the objects are left untouched.
 */
using System;
using System.Collections;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class trigger_oclusao_objeto : MonoBehaviour
{
	public GameObject objetos_casa;

	public bool estou_no_trigger;

	public bool PODE_OCLUDIR;

	public float segundos_para_inciar_oclusao;

	public trigger_oclusao_objeto()
	{
		segundos_para_inciar_oclusao = 5f;
	}

	public virtual void Update()
	{
		if (!PODE_OCLUDIR)
		{
			return;
		}
		if (estou_no_trigger)
		{
			objetos_casa.SetActiveRecursively(true);
		}
		else
		{
			objetos_casa.SetActiveRecursively(false);
		}
	}

	/// <summary>
	/// Unity runs an IEnumerator Start as a coroutine, so Update keeps running, and returning
	/// early, during the wait.
	/// </summary>
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(segundos_para_inciar_oclusao);
		PODE_OCLUDIR = true;
	}
}
