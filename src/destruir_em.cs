/*
 * Destroys this object segs seconds after it starts, two by default.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class destruir_em : UnityEngine.MonoBehaviour{
public float segs = 2;

	public	virtual	IEnumerator	Start () {
     	yield return new WaitForSeconds(segs);
		Destroy(gameObject);
	}

}
