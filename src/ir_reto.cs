/*
 * Each frame, applies the vector (forca_x, forca_y, forca_z) as a world-space force to this
 * object's Rigidbody, using the default force mode.
 */
using UnityEngine;
using System;
using Boo.Lang;

[Serializable]
public class ir_reto : MonoBehaviour
{
	public float forca_x;
	public float forca_y;
	public float forca_z;
	
    public virtual void Update ()
    {
		GetComponent<Rigidbody>().AddForce(forca_x,forca_y,forca_z);
	}
}
