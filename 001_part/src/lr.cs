using UnityEngine;

public class lr : MonoBehaviour
{

	public void Start ()
	{
	((GUITexture) GetComponent(typeof(GUITexture))).pixelInset = new Rect(50,  (Screen.height-150), 800, 450);
	}
}
