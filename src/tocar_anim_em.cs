/*
 * Start waits segs seconds as a coroutine, then plays the object's default Animation clip.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class tocar_anim_em : MonoBehaviour
{
   public float segs;



	public virtual IEnumerator Start ()
	{
		yield return new WaitForSeconds(segs);
		GetComponent<Animation>().Play();

	}



}
