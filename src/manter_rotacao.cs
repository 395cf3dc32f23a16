/*
 * Pins the local Euler angles to rot_x, rot_y and rot_z in degrees every frame, undoing any
 * rotation applied elsewhere since the last frame.
 */
using UnityEngine;

public class manter_rotacao : MonoBehaviour
{
    public float rot_x ;
    public float rot_y ;
    public float rot_z ;
    
	public void Update ()
	{
	float rot_x_temp  = rot_x;
    Vector3 rotation  = this.transform.localEulerAngles;
    rotation.x  = rot_x_temp;
    this.transform.localEulerAngles  = rotation;
	float rot_y_temp  = rot_y;
    rotation = this.transform.localEulerAngles;
    rotation.y  = rot_y_temp;
    this.transform.localEulerAngles  = rotation;
	float rot_z_temp  = rot_z;
    rotation = this.transform.localEulerAngles;
    rotation.z  = rot_z_temp;
    this.transform.localEulerAngles  = rotation;

	}
}
