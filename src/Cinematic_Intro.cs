/*
 * Unity component whose per-frame Update is empty, so attaching it changes nothing at runtime.
 */
using UnityEngine;


public class Cinematic_Intro: MonoBehaviour {
	
	void  Update (){
		
	}
	
}
