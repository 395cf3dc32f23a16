/*
 * Plays the camera to white animation at start, then switches to camera to black four seconds
 * later.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class deixar_camera_preta : UnityEngine.MonoBehaviour{
	public	virtual	IEnumerator 	Start (){
		GetComponent<Animation>().Play("camera to white");
		yield return new WaitForSeconds(4);
		GetComponent<Animation>().Play("camera to black");
		
	}
	public	virtual	void 	Update (){
	}

}
