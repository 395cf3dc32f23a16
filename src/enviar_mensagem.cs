/*
 * On start, sends the message teste to every active GameObject, and objects without a teste method
 * are skipped without error.
 */
using UnityEngine;
using System;
using Boo.Lang;

[Serializable]
public class enviar_mensagem : MonoBehaviour
{
	
    public virtual void Start ()
    {
        GameObject[] objects = FindObjectsOfType(typeof(GameObject)) as GameObject[];

        for (int i = 0; i < objects.Length; i++)
        {
            objects[i].SendMessage("teste", SendMessageOptions.DontRequireReceiver);
        }
    }
	
	
    public virtual void Update ()
    {
	}
}
