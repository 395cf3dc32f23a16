/*
 * Locks the mouse cursor once, when the object starts.
 */
using UnityEngine;

public class lock_cursor_start : MonoBehaviour
{
	public void Start ()
	{
	
	Screen.lockCursor = true;
	
	}
}
