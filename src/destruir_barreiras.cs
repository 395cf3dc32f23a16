/*
 * destruir_barreira_1 destroys the GameObject assigned to barreira_1 when called.
 */
using UnityEngine;

[System.Serializable]
public class destruir_barreiras : UnityEngine.MonoBehaviour{
public	GameObject	barreira_1;
	public	virtual	void	destruir_barreira_1 (){
		Destroy(barreira_1);
	}

}
