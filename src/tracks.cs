/*
 * Keeps one randomly chosen music object from musicas active and the rest inactive. It picks again
 * whenever the chosen object's AudioSource stops playing, so tracks follow each other at random
 * and the same one may repeat.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class tracks : MonoBehaviour
{
	public GameObject[] musicas;

	public int randNumber;

	public bool pode_tocar_nova_musica;

	public tracks()
	{
		pode_tocar_nova_musica = true;
	}

	public virtual void Start()
	{
		tocar_musica_random();
	}

	public virtual void tocar_musica_random()
	{
		// Range with int arguments excludes the upper bound, which gives an index from 0 to Length
		// - 1.
		randNumber = UnityEngine.Random.Range(0, musicas.Length);
		for (int i = 0; i < musicas.Length; i++)
		{
			musicas[i].SetActive(false);
		}
		musicas[randNumber].SetActive(true);
	}

	public virtual void Update()
	{
		// Relies on the chosen object's AudioSource starting when it is activated; while isPlaying
		// is false, a new track is drawn every frame.
		if (musicas[randNumber].GetComponent<AudioSource>().isPlaying)
		{
			pode_tocar_nova_musica = false;
			return;
		}
		pode_tocar_nova_musica = true;
		tocar_musica_random();
		pode_tocar_nova_musica = false;
	}
}
