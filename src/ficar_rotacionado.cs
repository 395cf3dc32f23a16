using UnityEngine;
using System;
using Boo.Lang;

[Serializable]
public class ficar_rotacionado : MonoBehaviour
{
	
    public virtual void Update ()
    {
		Vector3 rotacao = transform.localEulerAngles;
		// Holds the local x angle at 300 degrees, keeping the other two.
		rotacao.x = 300;
		transform.localEulerAngles = rotacao;	
	}
}
