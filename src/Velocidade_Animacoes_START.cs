/*
 * Sets the Animation clip named anim to velocidade_animacao speed once, at Start; later field
 * changes have no effect.
 */
using System;
using UnityEngine;

[Serializable]
public class Velocidade_Animacoes_START : MonoBehaviour
{
	public float velocidade_animacao;

	public string anim;

	public Velocidade_Animacoes_START()
	{
		this.velocidade_animacao = 1;
		this.anim = string.Empty;
	}

	public virtual void Start()
	{
		this.GetComponent<Animation>()[this.anim].speed = this.velocidade_animacao;
	}
}
