/*
 * On a network client, removes this object's Rigidbody at start; servers and offline play keep it.
 */
using UnityEngine;

[System.Serializable]
public class desabilitar_rigidbody_senet_nao_mine : UnityEngine.MonoBehaviour{

	public	virtual	void Start () {
	if(Network.isClient){
	Destroy(gameObject.GetComponent<Rigidbody>()); 
	}
}

}
