/*
 * diminuir_volume_cobra plays the abaixar_volume_musica_1 clip on the attached Animation and logs
 * it.
 */
using System;
using UnityEngine;

[Serializable]
public class abaixar_volume_apos_morrer : MonoBehaviour
{
	public virtual void diminuir_volume_cobra()
	{
		this.GetComponent<Animation>().Play("abaixar_volume_musica_1");
		Debug.Log("abaixar vol ");
	}
}
