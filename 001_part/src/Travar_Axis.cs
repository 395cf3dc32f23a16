using System;
using UnityEngine;

[Serializable]
public class Travar_Axis : MonoBehaviour
{
	public float graus;

	public Travar_Axis()
	{
	}

	/// <summary>
	/// Zeroes only the x component of the rotation quaternion each frame, without renormalising the
	/// other three components.
	/// </summary>
	public virtual void Update()
	{
		int num = 0;
		Quaternion rotation = this.transform.rotation;
		float single = (float)num;
		rotation.x = single;
		this.transform.rotation = rotation;
	}
}
