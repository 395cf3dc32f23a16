/*
 * Waits segs seconds after Start, then activates objeto together with all of its children.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ativar_em : MonoBehaviour
{
	public float segs;
	public GameObject objeto;
	public IEnumerator Start(){
		yield return new WaitForSeconds(segs);
		objeto.SetActiveRecursively(true);
	}
}
