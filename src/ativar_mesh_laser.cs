/*
 * Hides this object's MeshRenderer at Start; calling ativar_mesh_laser_limite shows it again.
 */
using UnityEngine;

[System.Serializable]
public class ativar_mesh_laser : MonoBehaviour
{
	public void Start(){
		GetComponent<MeshRenderer>().enabled = false;
	}
    public void ativar_mesh_laser_limite(){

		GetComponent<MeshRenderer>().enabled = true;

	}
}
