/*
 * Each frame sets the speed of the Animation clip named anim to velocidade_animacao, so edits take
 * effect live.
 */
using System;
using UnityEngine;

[Serializable]
public class Velocidade_Animacoes1_FINAL : MonoBehaviour
{
	public float velocidade_animacao;

	public string anim;

	public Velocidade_Animacoes1_FINAL()
	{
		this.velocidade_animacao = 1;
		this.anim = string.Empty;
	}

	public virtual void Update()
	{
		this.GetComponent<Animation>()[this.anim].speed = this.velocidade_animacao;
	}
}
