/*
 * Holds two GameObject references and has no behaviour of its own.
 */
using UnityEngine;

public class setar_agua : MonoBehaviour {

	public GameObject som_agua;
	public GameObject efeito_agua;
	
}
