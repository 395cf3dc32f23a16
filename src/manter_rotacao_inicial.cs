/*
 * Empty Start and Update; attaching it changes nothing about the object.
 */
using UnityEngine;

public class manter_rotacao_inicial : MonoBehaviour
{

	public void Start ()
	{
	}
	
	public void Update ()
	{
	}
}
