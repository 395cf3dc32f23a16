/*
 * Each frame while the game runs as network server or client, eases this object toward the
 * target's position and rotation. It also drives the target's MOVER.Animacao_A: 0 while
 * disconnected, and for a locally owned target, 1 while the x positions differ and 0 once x and z
 * meet.
 */
using System;
using UnityEngine;

[Serializable]
public class CHAR_01 : MonoBehaviour
{
	public Transform target;

	public float smoothTime;

	/// <summary>
	/// Per-axis velocities that SmoothDamp reads and updates by ref, so the easing carries over
	/// between frames.
	/// </summary>
	private float xVelocity;

	private float yVelocity;

	private float zVelocity;

	public float maxVelocity;

	public CHAR_01()
	{
		this.smoothTime = 0.3f;
		this.maxVelocity = 10f;
	}

	public virtual void Update()
	{
		if (Network.peerType == NetworkPeerType.Disconnected)
		{
			target.gameObject.GetComponent<MOVER>().Animacao_A = 0;
		}
		if (Network.isServer || Network.isClient)
		{
			if (target != null)
			{
				float newX = Mathf.SmoothDamp(base.transform.position.x, target.position.x, ref this.xVelocity, this.smoothTime);
				float newY = Mathf.SmoothDamp(base.transform.position.y, target.position.y, ref this.yVelocity, this.smoothTime);
				float newZ = Mathf.SmoothDamp(base.transform.position.z, target.position.z, ref this.zVelocity, this.smoothTime);
				base.transform.position = new Vector3(newX, newY, newZ);
				base.transform.rotation = Quaternion.Slerp(base.transform.rotation, target.transform.rotation, Time.deltaTime * 25f);
				NetworkView component = target.GetComponent<NetworkView>();
				bool isMine = component.isMine;
				if (isMine)
				{
					this.smoothTime = 0.1f;
					float x = base.transform.position.x;
					float targetX = target.position.x;
					if (Math.Round(x, 2) != Math.Round(targetX, 2))
					{
						target.gameObject.GetComponent<MOVER>().Animacao_A = 1;
					}
					// Runs after the two-decimal check, so it wins within one frame: x values 3.4
					// and 2.6 both round to 3, and if z also rounds equal the flag goes back to 0.
					if (Mathf.RoundToInt(base.transform.position.x) == Mathf.RoundToInt(target.position.x))
					{
						if (Mathf.RoundToInt(base.transform.position.z) == Mathf.RoundToInt(target.position.z))
						{
							target.gameObject.GetComponent<MOVER>().Animacao_A = 0;
						}
					}
				}
			}
		}
	}
}
