/*
 * On start, sets the global Time.timeScale to slow; the default 0.2 runs scaled time at a fifth of
 * normal speed.
 */
using System;
using UnityEngine;

[Serializable]
public class timescale : MonoBehaviour
{
	public float slow = 0.2f;
	public float duracao = 3;

	public float destruir_em_segs = 3;

	public void  Start (){

    Slow_Active ();

		}

	public virtual void  Slow_Active ()
	{
			Time.timeScale = slow;


	}



}
