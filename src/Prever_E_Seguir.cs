/*
 * Moves this object smoothly toward target each frame. Each axis is damped with its own velocity
 * field, which SmoothDamp carries from frame to frame, and smoothTime 0.3 is roughly the time to
 * catch up.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Prever_E_Seguir : MonoBehaviour
{
    public Transform target;
    public float smoothTime;
    private float xVelocity;
    private float yVelocity;
    private float zVelocity;
    public Prever_E_Seguir()
    {
        smoothTime = 0.3f;
    }

    public virtual void Update()
    {
        if (target)
        {
            var xPos = transform.position.x;
            var yPos = transform.position.y;
            var zPos = transform.position.z;
            var x = Mathf.SmoothDamp(xPos, target.position.x, ref xVelocity, smoothTime);
            var y = Mathf.SmoothDamp(yPos, target.position.y, ref yVelocity, smoothTime);
            var z = Mathf.SmoothDamp(zPos, target.position.z, ref zVelocity, smoothTime);
            // Position is applied only while connected as server or client. Rotation below closes
            // Time.deltaTime times 3 of the remaining angle each frame, about 5 percent per frame
            // at 60 fps.
            if (Network.isServer || Network.isClient)
            {
                transform.position = new Vector3(x, y, z);
            }

            transform.rotation = Quaternion.Slerp(transform.rotation, target.transform.rotation, Time.deltaTime * 3);
        }
    }
}
