/*
 * Mutes this object's AudioSource for a short time and then restores full volume: four seconds
 * after Start, and three seconds after every enable.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class audioclip_acionar : MonoBehaviour
{
	public IEnumerator Start(){
		GetComponent<AudioSource>().volume = 0 ;
		yield return new WaitForSeconds(4);
		GetComponent<AudioSource>().volume = 1 ;
	}
	/// <summary>
	/// On first activation both coroutines run, so volume returns at three seconds, when this one
	/// finishes.
	/// </summary>
	public void OnEnable(){
		StartCoroutine(refresh_audio_rigids());
	}
	public IEnumerator refresh_audio_rigids(){
		GetComponent<AudioSource>().volume = 0 ;
		yield return new WaitForSeconds(3);
		GetComponent<AudioSource>().volume = 1 ;
	}
}
