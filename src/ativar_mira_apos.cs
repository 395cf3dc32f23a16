/*
 * After segs seconds, sends desativar_nao_mostrar_mira to every active GameObject found in the
 * scene, so any script with that method can react.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ativar_mira_apos : MonoBehaviour
{
	public float segs;
	public ativar_mira_apos(){
		// Seven seconds is the default; a value set in the Inspector replaces it.
		segs = 7;
	}
	public IEnumerator Start(){
		yield return new WaitForSeconds(segs);
		var i = 0;
		var objetos = (GameObject[])FindObjectsOfType(typeof(GameObject));
		for(; i<objetos.Length;i++){
			// DontRequireReceiver keeps objects without that method from raising an error.
			objetos[i].SendMessage("desativar_nao_mostrar_mira",SendMessageOptions.DontRequireReceiver);
		}
	}
}
