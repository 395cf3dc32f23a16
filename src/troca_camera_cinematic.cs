/*
 * Plays a camera handoff. segundos_para_instanciar_fade seconds after Start it spawns the
 * fade_rapido_black prefab, then after segundos_para_carregar_camera more seconds it activates
 * proxima_cam and deactivates this object with its children, about 4 s in all with the defaults.
 */
using System;
using System.Collections;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class troca_camera_cinematic : MonoBehaviour
{
	public GameObject fade_rapido;

	public GameObject fade_rapido_black;

	public float segundos_para_carregar_camera;

	public float segundos_para_instanciar_fade;

	public GameObject proxima_cam;

	public troca_camera_cinematic()
	{
		segundos_para_carregar_camera = 2f;
		segundos_para_instanciar_fade = 2f;
	}

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(segundos_para_instanciar_fade);
		StartCoroutine_Auto(Instanciar_Fade_Rapido_Black());
	}

	public virtual IEnumerator Instanciar_Fade_Rapido()
	{
		UnityEngine.Object.Instantiate(fade_rapido);
		yield return new WaitForSeconds(segundos_para_carregar_camera);
		proxima_cam.SetActiveRecursively(true);
		// Deactivating this object stops its coroutines, so this must be the last step, after
		// proxima_cam is already on.
		gameObject.SetActiveRecursively(false);
	}

	public virtual IEnumerator Instanciar_Fade_Rapido_Black()
	{
		UnityEngine.Object.Instantiate(fade_rapido_black);
		yield return new WaitForSeconds(segundos_para_carregar_camera);
		proxima_cam.SetActiveRecursively(true);
		gameObject.SetActiveRecursively(false);
	}
}
