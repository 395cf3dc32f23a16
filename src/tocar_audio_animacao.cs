/*
 * Plays one of ten inspector-assigned clips through this object's AudioSource, with one public
 * parameterless method per clip, so callers such as Unity animation events or SendMessage can pick
 * a sound by method name.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class tocar_audio_animacao : MonoBehaviour
{
	public AudioClip audio_1;

	public AudioClip audio_2;

	public AudioClip audio_3;

	public AudioClip audio_4;

	public AudioClip audio_5;

	public AudioClip audio_6;

	public AudioClip audio_7;

	public AudioClip audio_8;

	public AudioClip audio_9;

	public AudioClip audio_10;

	/// <summary>
	/// PlayOneShot layers the clip over anything the source is already playing instead of swapping
	/// its clip, so quick successive calls overlap. The AudioSource is looked up on every call, so
	/// it must be on this object when the method runs.
	/// </summary>
	public virtual void play_audio_1()
	{
		GetComponent<AudioSource>().PlayOneShot(audio_1);
	}

	public virtual void play_audio_2()
	{
		GetComponent<AudioSource>().PlayOneShot(audio_2);
	}

	public virtual void play_audio_3()
	{
		GetComponent<AudioSource>().PlayOneShot(audio_3);
	}

	public virtual void play_audio_4()
	{
		GetComponent<AudioSource>().PlayOneShot(audio_4);
	}

	public virtual void play_audio_5()
	{
		GetComponent<AudioSource>().PlayOneShot(audio_5);
	}

	public virtual void play_audio_6()
	{
		GetComponent<AudioSource>().PlayOneShot(audio_6);
	}

	public virtual void play_audio_7()
	{
		GetComponent<AudioSource>().PlayOneShot(audio_7);
	}

	public virtual void play_audio_8()
	{
		GetComponent<AudioSource>().PlayOneShot(audio_8);
	}

	public virtual void play_audio_9()
	{
		GetComponent<AudioSource>().PlayOneShot(audio_9);
	}

	public virtual void play_audio_10()
	{
		GetComponent<AudioSource>().PlayOneShot(audio_10);
	}
}
