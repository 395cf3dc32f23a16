/*
 * Turns on this object's MeshRenderer once, when Start runs.
 */
using UnityEngine;

[System.Serializable]
public class ativar_mesh : MonoBehaviour
{
	public void Start(){
		GetComponent<MeshRenderer>().enabled = true;
	
	}
}
