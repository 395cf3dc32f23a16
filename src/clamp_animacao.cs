/*
 * Sets the named clip to normal speed and makes the Animation hold its final frame once playback
 * ends.
 */
using System;
using UnityEngine;

[System.Serializable]
public class clamp_animacao : UnityEngine.MonoBehaviour{
	public string nome_animacao=String.Empty;
	
	public virtual	void	Start (){
		GetComponent<Animation>()[nome_animacao].speed = 1;
		GetComponent<Animation>().wrapMode = WrapMode.ClampForever;
		
	}

}
