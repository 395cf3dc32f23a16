/*
 * Mutes all audio at start by zeroing the global listener volume.
 */
using UnityEngine;

[System.Serializable]
public class volumeInicial : MonoBehaviour
{
	public virtual void Start()
	{
		AudioListener.volume = 0;
	}
}
