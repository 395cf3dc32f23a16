/*
 * Waits esperar_segs_e_ativar seconds, then plays som_1 once at half volume on this object's
 * AudioSource; desativar has no body.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ativar_preto_branco : MonoBehaviour
{
	public float esperar_segs_e_ativar;
	public AudioClip som_1;
	public IEnumerator Start(){
		yield return new WaitForSeconds(esperar_segs_e_ativar);

	   GetComponent<AudioSource>().PlayOneShot(som_1, 0.5f);
	}
	public void desativar(){
	}
}
