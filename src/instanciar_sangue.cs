/*
 * An iterator method, so its body runs only when started with StartCoroutine. It waits esperar
 * seconds, then spawns sangue at this transform.
 */
using UnityEngine;
using System.Collections;
using System;
using Boo.Lang;

[Serializable]
public class instanciar_sangue : MonoBehaviour
{

	public GameObject sangue;
	
	public float esperar = 3;
	
	public virtual IEnumerator instanciar_sangue_function ()
	{
		yield return new WaitForSeconds(esperar);
		
		Instantiate(sangue, transform.position, transform.rotation);
	}
}
