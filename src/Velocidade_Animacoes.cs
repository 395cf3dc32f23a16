/*
 * Each frame sets the playback speed of one fixed clip on the attached Animation to
 * velocidade_animacao.
 */
using System;
using UnityEngine;

[Serializable]
public class Velocidade_Animacoes : MonoBehaviour
{
	public float velocidade_animacao;

	public Velocidade_Animacoes()
	{
		this.velocidade_animacao = 1;
	}

	public virtual void Update()
	{
		this.GetComponent<Animation>()["zombie_01_parado_final"].speed = this.velocidade_animacao;
	}
}
