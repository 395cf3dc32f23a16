/*
 * On abaixar_volume_agora, plays the attached Animation's default clip.
 */
using System;
using UnityEngine;

[Serializable]
public class abaixar_volume : MonoBehaviour
{
	public virtual void abaixar_volume_agora()
	{
		this.GetComponent<Animation>().Play();
	}
}
