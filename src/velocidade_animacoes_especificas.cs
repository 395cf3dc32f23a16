/*
 * Sets the playback speed of up to five named clips on this object's Animation component every
 * frame, pairing anim_N with velocidade_N and skipping empty names. Reapplying each frame keeps
 * inspector changes live.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class velocidade_animacoes_especificas : MonoBehaviour
{
	public float velocidade_1;

	public float velocidade_2;

	public float velocidade_3;

	public float velocidade_4;

	public float velocidade_5;

	public string anim_1;

	public string anim_2;

	public string anim_3;

	public string anim_4;

	public string anim_5;

	public velocidade_animacoes_especificas()
	{
		velocidade_1 = 0.5f;
		velocidade_2 = 1f;
		velocidade_3 = 1.5f;
		velocidade_4 = 2f;
		velocidade_5 = 2.5f;
	}

	public virtual void Update()
	{
		if (!string.IsNullOrEmpty(anim_1))
		{
			// Each name must match a clip on the Animation component, because the indexer gives
			// null for an unknown name. By default the five slots run at 0.5, 1, 1.5, 2 and 2.5
			// times speed.
			GetComponent<Animation>()[anim_1].speed = velocidade_1;
		}
		if (!string.IsNullOrEmpty(anim_2))
		{
			GetComponent<Animation>()[anim_2].speed = velocidade_2;
		}
		if (!string.IsNullOrEmpty(anim_3))
		{
			GetComponent<Animation>()[anim_3].speed = velocidade_3;
		}
		if (!string.IsNullOrEmpty(anim_4))
		{
			GetComponent<Animation>()[anim_4].speed = velocidade_4;
		}
		if (!string.IsNullOrEmpty(anim_5))
		{
			GetComponent<Animation>()[anim_5].speed = velocidade_5;
		}
	}
}
