/*
 * Every frame writes rot_x and rot_z into the x and z components of the world rotation quaternion,
 * leaving y and w as found.
 */
using UnityEngine;

public class manter_rotacao_menosy : MonoBehaviour
{
    public float rot_x ;
    public float rot_z ;
    
	public void Update ()
	{
	float rot_x_temp  = rot_x;
    Quaternion rotation  = this.transform.rotation;
    rotation.x  = rot_x_temp;
    this.transform.rotation  = rotation;
	float rot_z_temp  = rot_z;
    rotation = this.transform.rotation;
    rotation.z  = rot_z_temp;
    this.transform.rotation  = rotation;
	}
}
