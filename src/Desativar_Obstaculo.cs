/*
 * Switches the linked obstacles object and all its children off or on through two public methods;
 * Update does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class Desativar_Obstaculo : MonoBehaviour
{
    public virtual void Update()
    {
    }

    public virtual void Desativar_Obstaculos()
    {
        obstaculos.SetActiveRecursively(false);
    }

    public virtual void Ativar_Obstaculos()
    {
        obstaculos.SetActiveRecursively(true);
    }

    public GameObject obstaculos;
}
