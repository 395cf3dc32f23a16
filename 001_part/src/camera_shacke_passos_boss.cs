using UnityEngine;

[System.Serializable]
public class camera_shacke_passos_boss : UnityEngine.MonoBehaviour{
	/// <summary>
	/// Tells every active GameObject to shake; objects without ativar_camera_shake_01 are skipped
	/// silently.
	/// </summary>
	public  virtual   	void	envair_mensagem_camera_shacke_passos_boss (){
		int a = 0;
		UnityEngine.GameObject[] primarris = (UnityEngine.GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));
		for (a = 0; a<primarris.Length; a++){
		primarris[a].SendMessage("ativar_camera_shake_01",UnityEngine.SendMessageOptions.DontRequireReceiver); 
		 }

	}
}
