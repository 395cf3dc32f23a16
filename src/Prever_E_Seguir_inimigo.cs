/*
 * Each frame, moves this object smoothly toward its target's position and turns it toward the
 * target's rotation. SmoothDamp tracks each position axis with its own stored velocity, and
 * nothing moves until a target is assigned.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Prever_E_Seguir_inimigo : MonoBehaviour
{
    public Transform target;
    public float smoothTime;
    private float xVelocity;
    private float yVelocity;
    private float zVelocity;
    public float maxVelocity;
    public Prever_E_Seguir_inimigo()
    {
        smoothTime = 0.3f;
        maxVelocity = 10f;
    }

    public virtual void Update()
    {
        // With no target, nothing moves, and the stored velocities keep their last values.
        if (target)
        {
            var xPos = transform.position.x;
            var yPos = transform.position.y;
            var zPos = transform.position.z;
            var x = Mathf.SmoothDamp(xPos, target.position.x, ref xVelocity, smoothTime);
            var y = Mathf.SmoothDamp(yPos, target.position.y, ref yVelocity, smoothTime);
            var z = Mathf.SmoothDamp(zPos, target.position.z, ref zVelocity, smoothTime);
            // Position and rotation follow unconditionally, with no check on the network state.
            transform.position = new Vector3(x, y, z);
            // A factor of Time.deltaTime * 3 closes about 5% of the remaining angle per frame at
            // 60 fps (1/60 × 3 = 0.05).
            transform.rotation = Quaternion.Slerp(transform.rotation, target.transform.rotation, Time.deltaTime * 3);
        }
    }
}
