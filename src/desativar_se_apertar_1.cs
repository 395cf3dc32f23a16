/*
 * Destroys this object when the input button named 1 is released.
 */
using UnityEngine;

[System.Serializable]
public class desativar_se_apertar_1 : UnityEngine.MonoBehaviour{
	public	virtual	void	Update (){
		if(Input.GetButtonUp("1"))Destroy(gameObject);
	}

}
