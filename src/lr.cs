/*
 * Sets this object's GUITexture pixel inset once, when the scene starts.
 */
using UnityEngine;

public class lr : MonoBehaviour
{

	public void Start ()
	{
	// Screen height is read only here; at 1080 pixels high, y is 930.
	GetComponent<GUITexture>().pixelInset = new Rect(50,  (Screen.height-150), 800, 450);
	}
}
