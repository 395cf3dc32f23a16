/*
 * Eases this object's local scale toward the target's local scale every frame, one axis at a time.
 * Each axis keeps its own velocity between frames, and nothing changes while no target is
 * assigned.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Prever_E_Seguir_escala : MonoBehaviour
{
    public Transform target;
    public float smoothTime;
    private float xVelocity;
    private float yVelocity;
    private float zVelocity;
    public float maxVelocity;
    public Prever_E_Seguir_escala()
    {
        // smoothTime is roughly how many seconds SmoothDamp takes to close the gap, so smaller
        // values follow faster.
        smoothTime = 0.3f;
        maxVelocity = 10f;
    }

    public virtual void Update()
    {
        if (target)
        {
            // This eases the local scale toward the target's local scale, so it can grow and
            // shrink smoothly.
            var xScale = transform.localScale.x;
            var yScale = transform.localScale.y;
            var zScale = transform.localScale.z;
            var x = Mathf.SmoothDamp(xScale, target.localScale.x, ref xVelocity, smoothTime);
            var y = Mathf.SmoothDamp(yScale, target.localScale.y, ref yVelocity, smoothTime);
            var z = Mathf.SmoothDamp(zScale, target.localScale.z, ref zVelocity, smoothTime);
            transform.localScale = new Vector3(x, y, z);
        }
    }
}
