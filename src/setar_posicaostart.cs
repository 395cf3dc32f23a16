using UnityEngine;

public class setar_posicaostart : MonoBehaviour {

	// Use this for initialization
	public Vector3 pos;
	void Start () {
	// Sets the position once on start; later moves are left alone.
	transform.position = pos;
	}
	
}
