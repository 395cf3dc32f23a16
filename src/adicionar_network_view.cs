/*
 * Reads the Network server and client flags once, when the component starts.
 */
using System;
using UnityEngine;

[Serializable]
public class adicionar_network_view : MonoBehaviour
{
	public virtual void Start()
	{
		bool isServer = Network.isServer;
		bool isClient = Network.isClient;
	}
}
