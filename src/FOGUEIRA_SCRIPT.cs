/*
 * Shows one of six fire stages matching the shared static count MADEIRAS_POSICIONADAS, which Start
 * resets to 0. Each frame, Update mirrors the count into an Inspector field and activates only the
 * matching stage. When the count reaches 5, it starts a coroutine once. That coroutine broadcasts
 * ativar_cobra_imediata to every active GameObject, then five seconds later sends
 * ativar_camera_1_cinematic and ativar_cobra.
 */
using UnityEngine;
using System.Collections;

public class FOGUEIRA_SCRIPT : MonoBehaviour 

{
	/// <summary>
	/// Static, so all instances and other scripts share one count, and each instance's Start sets
	/// it back to 0.
	/// </summary>
	[System.NonSerialized]
	public static float MADEIRAS_POSICIONADAS;
	/// <summary>
	/// Copy of the static count, refreshed every Update so it can be watched in the Inspector.
	/// </summary>
	public float MADEIRAS_POSICIONADASdebug;
	public GameObject fogo_nivel_0;
	public GameObject fogo_nivel_1;
	public GameObject fogo_nivel_2;
	public GameObject fogo_nivel_3;
	public GameObject fogo_nivel_4;
	public GameObject fogo_nivel_5;
	public GameObject camera_cobra; 
	/// <summary>
	/// Latch that lets the snake sequence start only once per instance while the count stays at 5.
	/// </summary>
	public bool camera_cobra_false; 
	
	void Start () {
	MADEIRAS_POSICIONADAS = 0;
	}

	void Update () {
	MADEIRAS_POSICIONADASdebug = MADEIRAS_POSICIONADAS;
	
	// The count is a float compared exactly, so only 0 to 5 match; any other value leaves the
	// stages as they were last set.
	if (MADEIRAS_POSICIONADAS == 0)
	{
		fogo_nivel_0.SetActiveRecursively(true);
		fogo_nivel_1.SetActiveRecursively(false);
		fogo_nivel_2.SetActiveRecursively(false);
		fogo_nivel_3.SetActiveRecursively(false);
		fogo_nivel_4.SetActiveRecursively(false);
		fogo_nivel_5.SetActiveRecursively(false);
		}
	
	if (MADEIRAS_POSICIONADAS == 1)
	{
		fogo_nivel_0.SetActiveRecursively(false);
		fogo_nivel_1.SetActiveRecursively(true);
		fogo_nivel_2.SetActiveRecursively(false);
		fogo_nivel_3.SetActiveRecursively(false);
		fogo_nivel_4.SetActiveRecursively(false);
		fogo_nivel_5.SetActiveRecursively(false);
		}
	
	if (MADEIRAS_POSICIONADAS == 2)
	{
		fogo_nivel_0.SetActiveRecursively(false);
		fogo_nivel_1.SetActiveRecursively(false);
		fogo_nivel_2.SetActiveRecursively(true);
		fogo_nivel_3.SetActiveRecursively(false);
		fogo_nivel_4.SetActiveRecursively(false);
		fogo_nivel_5.SetActiveRecursively(false);
		}
		
	if (MADEIRAS_POSICIONADAS == 3)
	{
		fogo_nivel_0.SetActiveRecursively(false);
		fogo_nivel_1.SetActiveRecursively(false);
		fogo_nivel_2.SetActiveRecursively(false);
		fogo_nivel_3.SetActiveRecursively(true);
		fogo_nivel_4.SetActiveRecursively(false);
		fogo_nivel_5.SetActiveRecursively(false);
		}
	
	if (MADEIRAS_POSICIONADAS == 4)
	{
		fogo_nivel_0.SetActiveRecursively(false);
		fogo_nivel_1.SetActiveRecursively(false);
		fogo_nivel_2.SetActiveRecursively(false);
		fogo_nivel_3.SetActiveRecursively(false);
		fogo_nivel_4.SetActiveRecursively(true);
		fogo_nivel_5.SetActiveRecursively(false);
		}
	
	if (MADEIRAS_POSICIONADAS == 5)
	{
		fogo_nivel_0.SetActiveRecursively(false);
		fogo_nivel_1.SetActiveRecursively(false);
		fogo_nivel_2.SetActiveRecursively(false);
		fogo_nivel_3.SetActiveRecursively(false);
		fogo_nivel_4.SetActiveRecursively(false);
		fogo_nivel_5.SetActiveRecursively(true);
		
		// Without this latch the coroutine would restart on every frame the count is 5.
		if (camera_cobra_false == false){
			StartCoroutine (ativar_camera_agora());
			camera_cobra_false = true;
		}
		
		
		}
	
	}
	IEnumerator ativar_camera_agora(){	
		
		
		print ("Cobra_Ativada");
		foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))){
		objeto.SendMessage("ativar_cobra_imediata", SendMessageOptions.DontRequireReceiver);
					}
		// Waits five seconds of scaled time between the immediate snake message and the camera and
		// snake messages.
		yield return new WaitForSeconds (5);
		foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))){
		objeto.SendMessage("ativar_camera_1_cinematic", SendMessageOptions.DontRequireReceiver);
					}
		foreach (GameObject objeto in FindObjectsOfType(typeof(GameObject))){
		objeto.SendMessage("ativar_cobra", SendMessageOptions.DontRequireReceiver);
					}
		}
	
}
