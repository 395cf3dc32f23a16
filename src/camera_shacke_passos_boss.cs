/*
 * Broadcasts a camera-shake message to every GameObject in the scene when
 * envair_mensagem_camera_shacke_passos_boss is called.
 */
using UnityEngine;

[System.Serializable]
public class camera_shacke_passos_boss : UnityEngine.MonoBehaviour{
	public  virtual   	void	envair_mensagem_camera_shacke_passos_boss (){
		int i = 0;
		UnityEngine.GameObject[] objetos = (UnityEngine.GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));
		for (i = 0; i<objetos.Length; i++){
		// DontRequireReceiver lets objects with no ativar_camera_shake_01 method be skipped
		// without an error.
		objetos[i].SendMessage("ativar_camera_shake_01",UnityEngine.SendMessageOptions.DontRequireReceiver); 
		 }

	}
}
