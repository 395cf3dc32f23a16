/*
 * Plays one of three ambient clips through this object's AudioSource at full volume. PlayOneShot
 * lets a clip overlap whatever the source is already playing instead of replacing it.
 */
using System;
using UnityEngine;

[Serializable]
public class sons_ambiencias_holder : MonoBehaviour
{
    public virtual void  tocar_ambiente_igreja (){
		GetComponent<AudioSource>().PlayOneShot(som_ambiente_igreja,1);
	}
	
	public virtual void  tocar_ambiente_celeiro (){
		GetComponent<AudioSource>().PlayOneShot(som_ambiente_celeiro,1);
	}
	
	public virtual void  tocar_ambiente_corpos (){
		GetComponent<AudioSource>().PlayOneShot(som_ambiente_corpos,1);
	}

	public AudioClip som_ambiente_igreja;
	public AudioClip som_ambiente_celeiro;
	public AudioClip som_ambiente_corpos;
}
