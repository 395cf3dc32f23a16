using System.Collections;
using UnityEngine;

[System.Serializable]
public class destruir_sphere_collider : UnityEngine.MonoBehaviour{
	public	virtual	IEnumerator	Start () {
	yield return new WaitForSeconds(1);//importante ter um wait para evitar   start, ontrigger
		// A missing SphereCollider is skipped without error.
		if(GetComponent<SphereCollider>())GetComponent<SphereCollider>().enabled=false;
	}

}
