/*
 * Each frame swings the renderer's material color between colorStart and colorEnd, one leg per
 * duration.
 */
using UnityEngine;

public class FadeOut : MonoBehaviour 
{

	public Color colorStart = Color.red;
	public Color colorEnd = Color.green;
	public float duration = 1.0F;

	void Update()
	{
		float t = Mathf.PingPong(Time.time, duration) / duration;
		
		GetComponent<Renderer>().material.color = Color.Lerp(colorStart, colorEnd, t);
	}
}
