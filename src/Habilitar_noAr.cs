/*
 * Activates habilitar and all its children when noAr is called.
 */
using System;
using UnityEngine;
[Serializable]
public class Habilitar_noAr : MonoBehaviour
{
    public GameObject habilitar;

    public virtual void noAr()
    {
        habilitar.SetActiveRecursively(true);
    }
}
