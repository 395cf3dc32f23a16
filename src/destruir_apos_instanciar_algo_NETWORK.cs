/*
 * After segs seconds, the peer that owns the NetworkView asks all peers to spawn instanciar
 * through ADD_EXPLOSION if instanciar_algo is set. It then clears its buffered RPCs and destroys
 * the object network-wide.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class destruir_apos_instanciar_algo_NETWORK : UnityEngine.MonoBehaviour{
public float segs = 2;
public GameObject instanciar;
public bool instanciar_algo = true;
	public	virtual	IEnumerator	Start () {
     	yield return new WaitForSeconds(segs);
     	if(GetComponent<NetworkView>().isMine){
     		if(instanciar_algo)GetComponent<NetworkView>().RPC("ADD_EXPLOSION", RPCMode.All);
     	Network.RemoveRPCs(gameObject.GetComponent<NetworkView>().viewID);
		Network.Destroy(gameObject);
		 }
}
	 [RPC]
	 public	virtual  void ADD_EXPLOSION () {
	     	Instantiate(instanciar, transform.position, transform.rotation);
		}

}
