/*
 * Each of the three weapon-hit handlers destroys the whole GameObject this component sits on,
 * whatever weapon's message arrives.
 */
using System;
using UnityEngine;

[Serializable]
public class Dano : MonoBehaviour
{
    public virtual void Dano_Arma_12_01()
    {
        UnityEngine.Object.Destroy(gameObject);
    }

    public virtual void Dano_Besta_01()
    {
        UnityEngine.Object.Destroy(gameObject);
    }

    public virtual void Dano_Estilingue_01()
    {
        UnityEngine.Object.Destroy(gameObject);
    }
}
