using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class SOMBRAS_QUALIDADE_ULTRA : MonoBehaviour
{
    public SOMBRAS_QUALIDADE_ULTRA()
    {
    }

    public virtual void Update()
    {
    }
}
