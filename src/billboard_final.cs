/*
 * Each frame, turns this object toward the camera, rotating only around the vertical axis.
 */
using UnityEngine;

[System.Serializable]
public class billboard_final : MonoBehaviour
{
	public Camera cameraToLookAt;
	public void Update() {
		Vector3 v = cameraToLookAt.transform.position - transform.position;
		// Only the height difference stays, so the look target lies at this object's own height.
		v.x = v.z = 0.0f;
		transform.LookAt( cameraToLookAt.transform.position - v );  
	}
}
