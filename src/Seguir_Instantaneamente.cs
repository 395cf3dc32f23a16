/*
 * Each frame, on the owning peer only and once target is set, snaps this object to the target's
 * exact position and rotation with no smoothing.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Seguir_Instantaneamente : MonoBehaviour
{
    public Transform target;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (GetComponent<NetworkView>().isMine && target)
        {
            transform.position = target.position;
            transform.rotation = target.rotation;
        }
    }
}
