/*
 * Start runs as a coroutine. It waits seg seconds (24 by default), then spawns obj once at this
 * position with no rotation.
 */
using UnityEngine;
using System.Collections;
using System;
using Boo.Lang;

[Serializable]
public class instanciar_obj_em : MonoBehaviour
{
	
	public float seg = 24;
	
	public GameObject obj;
	
    public virtual IEnumerator Start ()
    {
        yield return new WaitForSeconds(seg);
		
		Instantiate(obj,transform.position,Quaternion.identity);
    }
	
    public virtual void Update ()
    {
	}
}
