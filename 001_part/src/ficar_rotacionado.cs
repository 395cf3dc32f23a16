using UnityEngine;
using System;
using Boo.Lang;

[Serializable]
public class ficar_rotacionado : MonoBehaviour
{
	
    public virtual void Update ()
    {
		Quaternion rotacao = transform.localRotation;
		// This writes the raw quaternion x component, not an angle in degrees.
		rotacao.x = 300;
		transform.localRotation = rotacao;	
	}
	
    public virtual void Main ()
    {
    }
}
