/*
 * On start, freezes the physics rotation of an attached Rigidbody, if there is one, so collisions
 * cannot spin it. LateUpdate does nothing.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
[AddComponentMenu("Camera-Control/Smooth Look At")]
public class Seguir_Player : MonoBehaviour
{
    public virtual void LateUpdate()
    {
    }

    public virtual void Start()
    {
        if (GetComponent<Rigidbody>())
        {
            GetComponent<Rigidbody>().freezeRotation = true;
        }
    }
}
