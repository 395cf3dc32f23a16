/*
 * Plays the default Animation clip on start, then sets the playback speed of clip anim, which must
 * exist on the component.
 */
using System;
using UnityEngine;

[Serializable]
public class tocar_animacao_inicial : MonoBehaviour
{
	public float velocidade_animacao = 1;
	public string anim = "";
	public void  Start (){


		GetComponent<Animation>().Play();
		GetComponent<Animation>()[anim].speed = velocidade_animacao;



		}



}
