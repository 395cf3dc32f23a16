/*
 * Hides this object at start by disabling its MeshRenderer; its colliders and scripts keep
 * working.
 */
using UnityEngine;

[System.Serializable]
public class desabilitar_mesh : UnityEngine.MonoBehaviour{

public	virtual	void Start () {
gameObject.GetComponent<MeshRenderer>().enabled = false;
}

}
