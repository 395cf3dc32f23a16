/*
 * Zeroes the attached Rigidbody's linear velocity once at start; angular velocity is left as it
 * is.
 */
using UnityEngine;

public class parar_rigid : MonoBehaviour
{
    public virtual void Start()
    {
        GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
    }

}
