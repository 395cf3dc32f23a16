/*
 * Unlocks the mouse cursor once when the object starts, using Screen.lockCursor.
 */
using UnityEngine;

public class Mostrar_Cursor : MonoBehaviour {
	public void Start () {
		Screen.lockCursor = false;
		
	}
}
