/*
 * Only stores a player reference; its Start and Update are empty.
 */
using UnityEngine;
using System;
using Boo.Lang;

[Serializable]
public class flecha_minimap : MonoBehaviour
{

	public GameObject player;

    public virtual void Start ()
    {
    }
	
    public virtual void Update ()
    {
	}
}
