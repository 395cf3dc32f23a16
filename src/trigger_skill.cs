/*
 * Only holds the monstro_para_atacar reference; its Start and Update do nothing.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class trigger_skill : MonoBehaviour
{
	public GameObject monstro_para_atacar;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}
}
