/*
 * After segs seconds, spawns instanciar locally at this object's pose. Then, only on the peer that
 * owns the NetworkView, it clears the buffered RPCs and destroys the object across the network.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class destruir_apos_instanciar_algo : UnityEngine.MonoBehaviour{
public float segs = 2;
public GameObject instanciar;
public	virtual	IEnumerator	Start () {
     	yield return new WaitForSeconds(segs);
     	Instantiate(instanciar, transform.position, transform.rotation);
     	if(GetComponent<NetworkView>().isMine){
     	Network.RemoveRPCs(gameObject.GetComponent<NetworkView>().viewID);
		Network.Destroy(gameObject);
		}
}


}
