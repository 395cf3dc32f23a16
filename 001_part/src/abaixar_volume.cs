using System;
using UnityEngine;

[Serializable]
public class abaixar_volume : MonoBehaviour
{
	public abaixar_volume()
	{
	}

	public override void abaixar_volume_agora()
	{
		// Plays the default clip of the Animation component.
		this.GetComponent<Animation>().Play();
	}

	public override void Main()
	{
	}
}
