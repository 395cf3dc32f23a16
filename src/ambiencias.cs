/*
 * Hides ambiencia_vento_arvores_01 at Start and shows it again when abaixar_volume_agora is
 * called.
 */
using System;
using UnityEngine;

[Serializable]
public class ambiencias : MonoBehaviour
{
	public GameObject ambiencia_vento_arvores_01;

	public virtual void abaixar_volume_agora()
	{
		this.ambiencia_vento_arvores_01.active = true;
	}

	public virtual void Start()
	{
		this.ambiencia_vento_arvores_01.active = false;
	}
}
