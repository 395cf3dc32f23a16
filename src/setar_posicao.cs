using UnityEngine;

public class setar_posicao : MonoBehaviour {

	// Use this for initialization
	public Vector3 pos;
	public void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Pins the object to pos every frame, overriding any other movement.
		transform.position = pos;
	}
}
