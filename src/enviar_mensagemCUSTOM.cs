/*
 * Waits segs seconds after start, then sends the method name in msg to every active GameObject.
 * Objects without that method are skipped without error.
 */
using UnityEngine;
using System.Collections;
using System;
using Boo.Lang;

[Serializable]
public class enviar_mensagemCUSTOM : MonoBehaviour
{

	public string msg = "MENSAGEM";
	
	public float segs;
	
    public virtual IEnumerator Start ()
    {

		yield return new WaitForSeconds(segs);
		
        GameObject[] objects = FindObjectsOfType(typeof(GameObject)) as GameObject[];

        for (int i = 0; i < objects.Length; i++)
        {
            objects[i].SendMessage(msg, SendMessageOptions.DontRequireReceiver);
        }
    }
}
