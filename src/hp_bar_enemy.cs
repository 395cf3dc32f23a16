/*
 * A component whose only method, Update, has an empty body.
 */
using UnityEngine;
using System;
using Boo.Lang;

[Serializable]
public class hp_bar_enemy : MonoBehaviour
{
	
    public virtual void Update ()
    {


	}
}
