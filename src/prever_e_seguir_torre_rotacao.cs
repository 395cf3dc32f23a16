/*
 * Each frame while target is set, turns this object's rotation toward the target's rotation; the
 * object's position is left where it is.
 */
using UnityEngine;

public class prever_e_seguir_torre_rotacao : MonoBehaviour
{
    public Transform target;
    public float smoothTime;
    float xVelocity = 0.0F;
    float yVelocity = 0.0F;
    float zVelocity = 0.0F;
    public float maxVelocity;

    public prever_e_seguir_torre_rotacao()
    {
        smoothTime = 0.3F;
        maxVelocity = 10f;
    }

    public virtual void Update()
    {
        if (target != null)
        {
            float newPositionX = Mathf.SmoothDamp(transform.position.x, target.position.x, ref xVelocity, smoothTime);
            float newPositionY = Mathf.SmoothDamp(transform.position.y, target.position.y, ref yVelocity, smoothTime);
            float newPositionZ = Mathf.SmoothDamp(transform.position.z, target.position.z, ref zVelocity, smoothTime);
            // At 60 fps the factor is 3/60 = 0.05, so each frame closes 5% of the remaining angle;
            // lower frame rates take larger steps.
            this.transform.rotation = Quaternion.Slerp(this.transform.rotation, target.transform.rotation, Time.deltaTime * 3);
        }
    }

}
