using UnityEngine;

public class limitar_velocidade_rigidbody : MonoBehaviour
{
    public float maxVelocity  = 10f;

	/// <summary>
	/// Caps speed at maxVelocity while keeping direction.
	/// </summary>
	public void Update ()
	{
         // Grab the velocity of the rigid body.
        Vector3 velocity = GetComponent<Rigidbody>().velocity;
        // If there is no velocity (the player is not moving), return.
        if(velocity == Vector3.zero) return;
        // Take the overall speed.
        float speed = velocity.magnitude;
        // If it's greater than the max speed.
        if(speed > maxVelocity) 
        {
            // Scale the velocity down.
            velocity *= maxVelocity/speed;
            // Update the rigidbody's velocity.
            GetComponent<Rigidbody>().velocity = velocity;
        }
	}
}
