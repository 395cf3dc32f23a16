/*
 * Sets the playback speed of up to three named clips on this object's Animation component at
 * start, skipping empty names, and offers two coroutines that briefly put the second clip at the
 * fast run speed before restoring the normal one. Both coroutines write that same clip's speed, so
 * when they overlap, whichever restores last decides the final value.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class velocidade_animacoes_especificasstart : MonoBehaviour
{
	public float velocidade_1;
	public float velocidade_2;
	public float velocidade_3;
	public float velocidade_4;
	public float velocidade_5;
	
	public string anim_1;
	public string anim_2;
	public string anim_3;
	
	public float velocidade_run_normal;
	public float velocidade_run_rapida;
	public float duracao_strafe;
	
	public velocidade_animacoes_especificasstart()
	{
		velocidade_1 = 0.5f;
		velocidade_2 = 1;
		velocidade_3 = 1.5f;
		velocidade_4 = 2;
		velocidade_5 = 2.5f;
		duracao_strafe = 2;
	}
	
	public virtual void Start()
	{
		if (!string.IsNullOrEmpty(anim_1))
		{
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
	}
	
	/// <summary>
	/// Run with StartCoroutine, and anim_2 must name a clip on the component.
	/// </summary>
	public virtual IEnumerator aumentar_e_diminuir_velocidade_animacao()
	{
		GetComponent<Animation>()[anim_2].speed = velocidade_run_rapida;
		// The fast speed lasts a fixed 1.3 seconds here.
		yield return new WaitForSeconds(1.3f);
		GetComponent<Animation>()[anim_2].speed = velocidade_run_normal;
	}
	
	public virtual IEnumerator STRAFE_SPELL_MONSTER()
	{
		Debug.Log("STRAFE");
		GetComponent<Animation>()[anim_2].speed = velocidade_run_rapida;
		// Waits duracao_strafe seconds, 2 by default.
		yield return new WaitForSeconds(duracao_strafe);
		GetComponent<Animation>()[anim_2].speed = velocidade_run_normal;
	}
}
