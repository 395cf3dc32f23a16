/*
 * diminuir_volume unparents this object and adds a BoxCollider and a Rigidbody so that physics
 * moves it.
 */
using UnityEngine;

[System.Serializable]
public class derrubar_ao_cair : UnityEngine.MonoBehaviour{
	public	virtual	void	diminuir_volume (){
		transform.parent=null;
		gameObject.AddComponent(typeof(BoxCollider));
		gameObject.AddComponent(typeof(Rigidbody));
	}

}
