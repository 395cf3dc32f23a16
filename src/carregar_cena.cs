/*
 * Loads the scene at build index 2 in the frame a Vertical axis button is released.
 */
using UnityEngine;
using System;
using Boo.Lang;

[Serializable]
public class carregar_cena : MonoBehaviour
{
	
    public virtual void Start ()
    {
	}
	
    public virtual void Update ()
    {
        if(Input.GetButtonUp("Vertical"))
        {
            Application.LoadLevel(2);
        }
    }
}
