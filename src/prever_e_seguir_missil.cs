/*
 * Each frame while target is set, eases this object's position toward the target one axis at a
 * time with SmoothDamp, and turns its rotation toward the target's rotation.
 */
using UnityEngine;

public class prever_e_seguir_missil : MonoBehaviour
{
    public Transform target;
    public float smoothTime;
    /// <summary>
    /// These velocities persist between frames because SmoothDamp reads and updates them by ref;
    /// SmoothDamp needs them to carry the motion from one frame to the next.
    /// </summary>
    float xVelocity = 0.0F;
    float yVelocity = 0.0F;
    float zVelocity = 0.0F;
    public float maxVelocity;

    public prever_e_seguir_missil()
    {
        smoothTime = 0.3F;
        maxVelocity = 10f;
    }

    public virtual void Update()
    {
        if (target != null)
        {
            // A smoothTime of 0.3 is roughly the time taken to reach the target; smaller values
            // follow it more tightly.
            float newPositionX = Mathf.SmoothDamp(transform.position.x, target.position.x, ref xVelocity, smoothTime);
            float newPositionY = Mathf.SmoothDamp(transform.position.y, target.position.y, ref yVelocity, smoothTime);
            float newPositionZ = Mathf.SmoothDamp(transform.position.z, target.position.z, ref zVelocity, smoothTime);
            transform.position = new Vector3
            (
                newPositionX,
                newPositionY,
                newPositionZ
            );

            // At 60 fps the factor is 3/60 = 0.05, so each frame closes about 5% of the remaining
            // angle and the turn slows as it nears.
            this.transform.rotation = Quaternion.Slerp(this.transform.rotation, target.transform.rotation, Time.deltaTime * 3);
        }
    }

}
