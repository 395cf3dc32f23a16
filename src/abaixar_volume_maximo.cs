/*
 * abaixar_volume_maximo_function plays the attached Animation's default clip.
 */
using System;
using UnityEngine;

[Serializable]
public class abaixar_volume_maximo : MonoBehaviour
{
	public virtual void abaixar_volume_maximo_function()
	{
		this.GetComponent<Animation>().Play();
	}
}
