/*
 * Each physics step pushes the rigidbody along world Y by gravidade, so negative values pull it
 * down.
 */
using System;
using UnityEngine;
[Serializable]
public class Gravidade : MonoBehaviour
{
    public float gravidade;

    public virtual void Start()
    {
    }

    public virtual void FixedUpdate()
    {
        GetComponent<Rigidbody>().AddForce(0, gravidade, 0);
    }
}
