/*
 * Hides its GameObject when dar_susto_1 is called.
 */
using UnityEngine;

public class segurador_1 : MonoBehaviour {

	public void dar_susto_1()
	{
		gameObject.active = false;
	}
}
