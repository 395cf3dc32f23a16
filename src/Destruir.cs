/*
 * Each frame, schedules destruction of this GameObject tempo seconds later.
 */
using System;
using UnityEngine;

[Serializable]
public class Destruir : MonoBehaviour
{
    public virtual void Update()
    {
        UnityEngine.Object.Destroy(gameObject, tempo);
    }

    public float tempo;
}
