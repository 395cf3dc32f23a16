/*
 * Starts this object's AudioSource on its own assigned clip segs_awake seconds after Awake (3 by
 * default), by waiting inside a coroutine.
 */
using System;
using System.Collections;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class tocar_audio_apos_awake : MonoBehaviour
{
	public float segs_awake;

	public tocar_audio_apos_awake()
	{
		segs_awake = 3;
	}

	public virtual void Awake()
	{
		StartCoroutine_Auto(tocar_som_awake());
	}

	public virtual IEnumerator tocar_som_awake()
	{
		yield return new WaitForSeconds(segs_awake);
		GetComponent<AudioSource>().Play();
	}
}
