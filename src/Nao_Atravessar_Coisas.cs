using UnityEngine;

public class Nao_Atravessar_Coisas : MonoBehaviour {

private Vector3 newPos;
private Vector3 oldPos;
private bool hasHit;

public void Update ()
{
	if (hasHit) return;

	oldPos = transform.position;

	// The ray covers this frame's travel: at 40 units/s and 60 frames a second it is 2/3 of a
	// unit long.
	newPos = oldPos + GetComponent<Rigidbody>().velocity * Time.deltaTime;

	Vector3 delta = newPos - oldPos;
	float dist = delta.magnitude;
	
	if (dist > 0) 
	{
		if (GetComponent<Rigidbody>().velocity.magnitude > 30f) //se tiver maior que x , então funciona
		{
			RaycastHit hit;
			if (Physics.Raycast(oldPos, delta, out hit, dist)) 
			{		
				transform.position = hit.point;
				GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);
				// Pins the body at the hit point. From now on Update returns at once.
				hasHit = true;
			}
		}
	}
}
}
