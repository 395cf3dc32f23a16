/*
 * Each frame, turns this object to face the camera while staying upright.
 */
using UnityEngine;

[System.Serializable]
public class billboard_final1_PLANTASJAVASCRIPT : MonoBehaviour
{
	public Camera cameraToLookAt;
	public void Update() {
		Vector3 v = cameraToLookAt.transform.position - transform.position;
		// Keeping only the vertical part of v moves the look target to this object's height, which
		// blocks any tilt.
		v.x = v.z = 0.0f;
		transform.LookAt( cameraToLookAt.transform.position - v );  
	}
}
