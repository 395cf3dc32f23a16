using System;
using UnityEngine;

[Serializable]
public class CHAR_01 : MonoBehaviour
{
	public Transform target;

	public float smoothTime;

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
		// Offline, the walk flag on the target's MOVER is held at 0 every frame.
		bool flag = Network.peerType == NetworkPeerType.Disconnected;
		if (flag)
		{
			(target.gameObject.GetComponent(typeof(MOVER)) as MOVER).Animacao_A = 0;
		}
		bool flag2 = Network.isServer || Network.isClient;
		if (flag2)
		{
			bool flag3 = target != null;
			if (flag3)
			{
				// Each axis is damped on its own and keeps its own velocity between frames, so
				// these fields must persist.
				float num = Mathf.SmoothDamp(base.transform.position.x, target.position.x, ref this.xVelocity, this.smoothTime);
				float num2 = Mathf.SmoothDamp(base.transform.position.y, target.position.y, ref this.yVelocity, this.smoothTime);
				float num3 = Mathf.SmoothDamp(base.transform.position.z, target.position.z, ref this.zVelocity, this.smoothTime);
				base.transform.position = new Vector3(num, num2, num3);
				// The blend is deltaTime * 25: at 60 fps about 0.42 of the remaining turn per
				// frame.
				base.transform.rotation = Quaternion.Slerp(base.transform.rotation, target.transform.rotation, Time.deltaTime * 25f);
				NetworkView component = target.GetComponent<NetworkView>();
				bool isMine = component.isMine;
				if (isMine)
				{
					// The owner's rig tightens the 0.3 default to 0.1, and it stays 0.1
					// afterwards.
					this.smoothTime = 0.1f;
					float x = base.transform.position.x;
					float x2 = target.position.x;
					// Any x gap of 0.005 or more sets walking. Stopping needs x and z to round to
					// the same integer, so 3.4 against 3.6 (3 against 4) still walks.
					bool flag4 = Math.Round((double)x, 2) != Math.Round((double)x2, 2);
					if (flag4)
					{
						(target.gameObject.GetComponent(typeof(MOVER)) as MOVER).Animacao_A = 1;
					}
					bool flag5 = Mathf.RoundToInt(base.transform.position.x) == Mathf.RoundToInt(target.position.x);
					if (flag5)
					{
						bool flag6 = Mathf.RoundToInt(base.transform.position.z) == Mathf.RoundToInt(target.position.z);
						if (flag6)
						{
							(target.gameObject.GetComponent(typeof(MOVER)) as MOVER).Animacao_A = 0;
						}
					}
				}
			}
		}
	}
}
