/*
 * Each frame while target is set, moves this object toward the target's position with per-axis
 * SmoothDamp easing and turns it toward the target's rotation.
 */
using UnityEngine;

public class prever_posicao : MonoBehaviour
{
    public Transform target;
    public float smoothTime;
    /// <summary>
    /// SmoothDamp updates these by ref; they keep the current speed on each axis from one frame to
    /// the next.
    /// </summary>
    float xVelocity = 0.0F;
    float yVelocity = 0.0F;
    float zVelocity = 0.0F;
    public float maxVelocity;

    public prever_posicao()
    {
        smoothTime = 0.3F;
        maxVelocity = 10f;
    }

    public virtual void Update()
    {
        if (target != null)
        {
            // With smoothTime 0.3 the object takes roughly 0.3 seconds to catch a still target,
            // slowing as it gets close.
            float newPositionX = Mathf.SmoothDamp(transform.position.x, target.position.x, ref xVelocity, smoothTime);
            float newPositionY = Mathf.SmoothDamp(transform.position.y, target.position.y, ref yVelocity, smoothTime);
            float newPositionZ = Mathf.SmoothDamp(transform.position.z, target.position.z, ref zVelocity, smoothTime);
            transform.position = new Vector3
            (
                newPositionX,
                newPositionY,
                newPositionZ
            );

            // At 30 fps the factor is 3/30 = 0.1, so each frame covers a tenth of the remaining
            // angle.
            this.transform.rotation = Quaternion.Slerp(this.transform.rotation, target.transform.rotation, Time.deltaTime * 3);
        }
    }

}
