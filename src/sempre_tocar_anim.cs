/*
 * Calls Play on the Animation component every frame.
 */
using UnityEngine;

public class sempre_tocar_anim : MonoBehaviour {

	void Update () {

		
		
		GetComponent<Animation>().Play();
	}
}
