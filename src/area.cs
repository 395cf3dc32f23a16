/*
 * On the server, keeps this zombie aimed at a player: while no target is held it clears the
 * nav_mesh_agent's OBJETO_SEGUIDO, picks a random Player-tagged object and sets Animacao_A on
 * ZOMBIE_ANIMAR's monstro to 1, then hands the target's transform to the agent each frame. It also
 * switches its SphereCollider between a small and a large radius.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class area : MonoBehaviour
{
	public GameObject PLAYER_FOUND;

	public GameObject[] ALL_PLAYERS_FOUND;

	public int index;

	public List<Collider> TriggerList;

	public GameObject ZOMBIE_ANIMAR;

	public float radius_atual;

	public float radius_menor;

	public float radius_maior;

	public float FrequenciaAumentarRadius;

	[NonSerialized]
	public static float UltimoAumentarRadius;

	public area()
	{
		this.TriggerList = new List<Collider>();
		this.radius_atual = 65.64f;
		this.radius_menor = 65.64f;
		this.radius_maior = 325;
		this.FrequenciaAumentarRadius = 2;
	}

	public virtual void aumentar_radius()
	{
		this.radius_atual = this.radius_maior;
		this.GetComponent<SphereCollider>().radius = this.radius_atual;
	}

	public virtual void diminuir_radius()
	{
		// UltimoAumentarRadius is static, so every area shares this cooldown: after a shrink at
		// Time.time 10 with frequency 2, none shrinks again until after 12.
		if (Time.time > this.FrequenciaAumentarRadius + area.UltimoAumentarRadius)
		{
			this.radius_atual = this.radius_menor;
			this.GetComponent<SphereCollider>().radius = this.radius_atual;
			area.UltimoAumentarRadius = Time.time;
		}
	}

	public virtual void OnTriggerExit(Collider PLAYER_COLLIDER)
	{
		if (Network.isServer)
		{
		}
	}

	public virtual void OnTriggerStay(Collider PLAYER_COLLIDER)
	{
		if (Network.isServer)
		{
		}
	}

	public virtual void Update()
	{
		if (Network.isServer)
		{
			// Unity's null check also treats a destroyed player as missing, which triggers a new
			// pick.
			if (!this.PLAYER_FOUND)
			{
				this.gameObject.GetComponent<nav_mesh_agent>().OBJETO_SEGUIDO = null;
				this.ALL_PLAYERS_FOUND = GameObject.FindGameObjectsWithTag("Player");
				// Range with int bounds excludes the upper bound, so the index stays within the
				// array; with no players found none is taken and the next frame looks again.
				this.index = UnityEngine.Random.Range(0, this.ALL_PLAYERS_FOUND.Length);
				this.ZOMBIE_ANIMAR.GetComponent<monstro>().Animacao_A = 1;
				if (this.ALL_PLAYERS_FOUND.Length > 0)
				this.PLAYER_FOUND = this.ALL_PLAYERS_FOUND[this.index];
			}
			if (this.PLAYER_FOUND)
			{
				this.gameObject.GetComponent<nav_mesh_agent>().OBJETO_SEGUIDO = this.PLAYER_FOUND.transform;
			}
		}
	}
}
