/*
 * On start, switches to fullscreen at the monitor's current resolution.
 */
using System;
using UnityEngine;

[Serializable]
public class tela_cheia : MonoBehaviour
{

	public void  Start ()
	{
		Screen.SetResolution (Screen.currentResolution.width, Screen.currentResolution.height, true);

	}

}
