/*
 * Start runs as a coroutine: it waits segs_1 seconds (default 5) and then activates texto_1 with
 * its children.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class acionar_Texto_apos : MonoBehaviour
{
	public float segs_1;

	public GameObject texto_1;

	public acionar_Texto_apos()
	{
		this.segs_1 = 5;
	}

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(this.segs_1);
		this.texto_1.SetActiveRecursively(true);
	}
}
