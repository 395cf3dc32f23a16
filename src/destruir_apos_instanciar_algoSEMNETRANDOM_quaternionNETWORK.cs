/*
 * Copies OBJETOS into OBJETO_RANDOM at start, then waits segs seconds and finishes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class destruir_apos_instanciar_algoSEMNETRANDOM_quaternionNETWORK : UnityEngine.MonoBehaviour{
public float segs = 2;
public GameObject[] OBJETOS;
    public UnityScript.Lang.Array OBJETO_RANDOM;
	public GameObject local;
	public bool INSTANCIAR_ANTES_DE_DESTRUIR=true;
	public	virtual	IEnumerator	Start () {
	// OBJETO_RANDOM is a UnityScript array holding the same objects, and it is public, so the
	// Inspector and other scripts can see it.
	OBJETO_RANDOM = new UnityScript.Lang.Array(OBJETOS);
     	yield return new WaitForSeconds(segs);
	}


}
