/*
 * Starts a coroutine in Awake that waits segs seconds and then deactivates this object and,
 * recursively, every child, clearing each child's own active flag.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class desativar_apos_awakeRECURVIVELY : UnityEngine.MonoBehaviour{
	public	float	segs=4;
	public	virtual	void	Awake(){
		StartCoroutine(desativar_agora_awake());
	}
    	public	virtual	IEnumerator	desativar_agora_awake () {
     	yield return new WaitForSeconds(segs);
     	gameObject.SetActiveRecursively(false);     
	}
}
