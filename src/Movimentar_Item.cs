/*
 * Keeps an object held in front of a camera. Each frame the object is placed at the camera
 * position plus an offset turned by the smoothed yaw. Its rotation eases toward the xRotation and
 * yRotation values of the camera's MouseLookScript.
 */
using UnityEngine;

public class Movimentar_Item : MonoBehaviour {
 
public GameObject cameraObject;
public float rotateSpeed = 0.3f;
public float holdHeight = -0.5f;
public float holdSide = 0.5f;
 
/// <summary>
/// The V fields are the velocity state that Mathf.SmoothDamp reads and writes through ref, so they
/// must persist between frames; rotateSpeed is the smooth time in seconds.
/// </summary>
[HideInInspector]
public float targetXRotation;
[HideInInspector]
public float targetYRotation;
[HideInInspector]
public float targetXRotationV;
[HideInInspector]
public float targetYRotationV;

public void Update(){
// The offset uses the previous frame's smoothed yaw because targetYRotation is updated after this
// line.
transform.position = cameraObject.transform.position + Quaternion.Euler(0,targetYRotation, 0) * new Vector3(holdSide,holdHeight,0);

targetXRotation = Mathf.SmoothDamp(targetXRotation, ((MouseLookScript)cameraObject.GetComponent("MouseLookScript")).xRotation, ref targetXRotationV ,rotateSpeed);
targetYRotation = Mathf.SmoothDamp(targetYRotation, ((MouseLookScript)cameraObject.GetComponent("MouseLookScript")).yRotation, ref targetYRotationV, rotateSpeed);
 
transform.rotation = Quaternion.Euler(targetXRotation, targetYRotation, 0);
}
}
