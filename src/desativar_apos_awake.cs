/*
 * Deactivates this object segs seconds after Awake, which starts the timer; with segs 4 it turns
 * off four seconds after loading.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class desativar_apos_awake : UnityEngine.MonoBehaviour{
	public	float	segs=4;
	public	virtual	void	Awake(){
		StartCoroutine(desativar_agora_awake());
	}
    	public	virtual	IEnumerator	desativar_agora_awake () {
     	yield return new WaitForSeconds(segs);
     	gameObject.active=false;     
	}
}
