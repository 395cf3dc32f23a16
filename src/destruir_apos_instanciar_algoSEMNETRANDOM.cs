/*
 * Waits segs seconds, then spawns one randomly chosen entry of OBJETOS at local's position with
 * identity rotation, and destroys this object.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class destruir_apos_instanciar_algoSEMNETRANDOM : UnityEngine.MonoBehaviour{
public float segs = 2;
public GameObject[] OBJETOS;
    public UnityScript.Lang.Array OBJETO_RANDOM;
	public GameObject local;
	public	virtual	IEnumerator	Start () {
	OBJETO_RANDOM = new UnityScript.Lang.Array(OBJETOS);
     	yield return new WaitForSeconds(segs);
    // Integer Random.Range excludes its upper bound, so with three objects randomSelect is 0, 1 or
    // 2.
    var randomSelect = Random.Range(0, OBJETO_RANDOM.length);
	var instanciar = (UnityEngine.Object)OBJETO_RANDOM[randomSelect];
     	Instantiate(instanciar, local.transform.position, Quaternion.identity);
     	Destroy(gameObject);
		}


}
