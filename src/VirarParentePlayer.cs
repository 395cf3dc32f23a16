/*
 * Every frame finds the object named Player(Clone) and makes it this object's parent, so that
 * object must exist.
 */
using System;
using UnityEngine;

[Serializable]
public class VirarParentePlayer : MonoBehaviour
{
	public GameObject parente_Player;

	public virtual void Update()
	{
		this.parente_Player = GameObject.Find("Player(Clone)");
		this.transform.parent = this.parente_Player.transform;
	}
}
