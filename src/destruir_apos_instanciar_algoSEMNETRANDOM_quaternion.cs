/*
 * After segs seconds, picks one of OBJETOS at random, spawns it unrotated at local's position, and
 * removes this object.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class destruir_apos_instanciar_algoSEMNETRANDOM_quaternion : UnityEngine.MonoBehaviour{
public float segs = 2;
public GameObject[] OBJETOS;
    public UnityScript.Lang.Array OBJETO_RANDOM;
	public GameObject local;
	public	virtual	IEnumerator	Start () {
	OBJETO_RANDOM = new UnityScript.Lang.Array(OBJETOS);
     	yield return new WaitForSeconds(segs);
    // The upper bound is exclusive: with four entries, indices 0 through 3 can be chosen.
    var randomSelect = Random.Range(0, OBJETO_RANDOM.length);
	var instanciar = (UnityEngine.Object)OBJETO_RANDOM[randomSelect];
     	Instantiate(instanciar, local.transform.position, Quaternion.identity);
     	Destroy(gameObject);
		}


}
