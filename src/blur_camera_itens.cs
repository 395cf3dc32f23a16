/*
 * At Start, sets the camera's field of view to 60, and clears pode_shafts_ingame once a network
 * session runs as server or client. animar_noise_menu_inicial restarts the noise clip and narrows
 * the view to 45.
 */
using UnityEngine;

[System.Serializable]
public class blur_camera_itens : MonoBehaviour
{
	public blur_camera_itens(){
		pode_shafts_ingame = true;
	}
	
	public Component sun_shafts_INGAME;
	public bool pode_shafts_ingame;
	
	public void Start(){
		pode_shafts_ingame = true;
		GetComponent<Camera>().fieldOfView = 60;
	}
	public void Update(){
		if(Network.isServer||Network.isClient){if(pode_shafts_ingame)pode_shafts_ingame = false;}
	}
	
	public void animar_noise_menu_inicial(){
	    // Stopping first makes the clip replay from its beginning even while it is still playing.
	    GetComponent<Animation>().Stop("noise effect menu");
		GetComponent<Animation>().Play("noise effect menu");		
		GetComponent<Camera>().fieldOfView = 45;
	}
}
