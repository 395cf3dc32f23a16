/*
 * Every frame overwrites the x and z components of the local rotation quaternion with rot_x and
 * rot_z; these are raw quaternion values, not degrees.
 */
using UnityEngine;

public class limitar_rotacao_inicial : MonoBehaviour
{
    public float rot_x ;
    public float rot_z ;
    public bool podeLimitar ;
    
	public void Start ()
	{
	}
	
	public void Update ()
	{
	float rot_x_temp  = rot_x;
    Quaternion rotation  = this.transform.localRotation;
    rotation.x  = rot_x_temp;
    this.transform.localRotation  = rotation;
    float rot_z_temp  = rot_z;
    rotation = this.transform.localRotation;
    rotation.z  = rot_z_temp;
    this.transform.localRotation  = rotation;
	}
}
