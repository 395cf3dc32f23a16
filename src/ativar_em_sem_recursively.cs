/*
 * Waits segs seconds, then activates only objeto itself, leaving its children's own active flags
 * as they are.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ativar_em_sem_recursively : MonoBehaviour
{
	public float segs;
	public GameObject objeto;
	public IEnumerator Start(){
		yield return new WaitForSeconds(segs);
		objeto.SetActive(true);
	}
}
