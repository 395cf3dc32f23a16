/*
 * At start, runs the named clip at speed 1 and switches the Animation component to looping.
 */
using UnityEngine;

public class loop_animacao1 : MonoBehaviour
{
    public AudioClip som_01 ;
    public string nome_animacao = "";
    
	public void Start ()
	{
	this.GetComponent<Animation>()[nome_animacao].speed = 1f;
    this.GetComponent<Animation>().wrapMode = WrapMode.Loop;
	
	}
}
