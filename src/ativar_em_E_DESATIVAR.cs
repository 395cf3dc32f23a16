/*
 * Waits segs seconds, activates objeto and its children, then deactivates this object and its
 * children, handing the scene over from one to the other.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ativar_em_E_DESATIVAR : MonoBehaviour
{
	public float segs;
	public GameObject objeto;
	public IEnumerator Start(){
		yield return new WaitForSeconds(segs);
		objeto.SetActiveRecursively(true);
		gameObject.SetActiveRecursively(false);
	}
}
