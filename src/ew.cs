/*
 * Starts playing the assigned MovieTexture once, when the object starts.
 */
using UnityEngine;

public class ew : MonoBehaviour {

public MovieTexture movie;

public void Start ()
{
	movie.Play() ;
}
}
