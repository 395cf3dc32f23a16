/*
 * Waits segs seconds, spawns instanciar at local's position with no rotation, then destroys this
 * object; no networking is involved.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class destruir_apos_instanciar_algoSEMNET1 : UnityEngine.MonoBehaviour{
public float segs = 2;
public GameObject instanciar;
public GameObject local;
	public	virtual	IEnumerator	Start () {
     	yield return new WaitForSeconds(segs);
     	Instantiate(instanciar, local.transform.position, Quaternion.identity);
     	Destroy(gameObject);
		}


}
