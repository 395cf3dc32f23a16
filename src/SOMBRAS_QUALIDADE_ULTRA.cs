/*
 * Its Update method is empty, so this component does nothing each frame.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class SOMBRAS_QUALIDADE_ULTRA : MonoBehaviour
{
    public virtual void Update()
    {
    }
}
