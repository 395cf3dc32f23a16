/*
 * Destroys this object once the length of its AudioSource clip, in seconds, has passed since
 * start.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class destruir_apos_som : UnityEngine.MonoBehaviour{
	public	virtual	IEnumerator	Start () {
		yield return new WaitForSeconds(GetComponent<AudioSource>().clip.length);
     	Destroy(gameObject);
	}

}
