/*
 * Each frame zeroes the x component of this object's rotation quaternion.
 */
using System;
using UnityEngine;

[Serializable]
public class Travar_Axis : MonoBehaviour
{
	public float graus;

	public virtual void Update()
	{
		Quaternion rotation = this.transform.rotation;
		rotation.x = 0;
		this.transform.rotation = rotation;
	}
}
