/*
 * Each frame, destroys this object once objeto is unassigned or has been destroyed.
 */
using UnityEngine;

[System.Serializable]
public class destruir_se_nao_tiver_objeto : UnityEngine.MonoBehaviour{

public	GameObject	objeto;
public	virtual	void	Update () {
		if(!objeto)Destroy(gameObject);
	}




}
