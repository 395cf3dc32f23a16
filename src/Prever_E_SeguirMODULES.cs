/*
 * Same damped follow as Prever_E_Seguir, except the target can be found at run time. While target
 * is unset, each frame searches the scene for an object named nome_target. Position changes only
 * while networked, and rotation eases toward the target's rotation.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Prever_E_SeguirMODULES : MonoBehaviour
{
    public Transform target;
    public string nome_target;
    public float smoothTime;
    private float xVelocity;
    private float yVelocity;
    private float zVelocity;
    public Prever_E_SeguirMODULES()
    {
        smoothTime = 0.3f;
    }

    public virtual void Update()
    {
        // The name is looked up again on the next line, so the search runs twice on the frame it
        // succeeds.
        if (!target && GameObject.Find(nome_target))
        {
            target = GameObject.Find(nome_target).transform;
        }

        if (target)
        {
            var xPos = transform.position.x;
            var yPos = transform.position.y;
            var zPos = transform.position.z;
            var x = Mathf.SmoothDamp(xPos, target.position.x, ref xVelocity, smoothTime);
            var y = Mathf.SmoothDamp(yPos, target.position.y, ref yVelocity, smoothTime);
            var z = Mathf.SmoothDamp(zPos, target.position.z, ref zVelocity, smoothTime);
            if (Network.isServer || Network.isClient)
            {
                transform.position = new Vector3(x, y, z);
            }

            transform.rotation = Quaternion.Slerp(transform.rotation, target.transform.rotation, Time.deltaTime * 3);
        }
    }
}
