/*
 * Starts looping the named clip, then after segs seconds switches to playing a fixed attack clip,
 * also looping.
 */
using UnityEngine;
using System.Collections;

public class loop_animacao2 : MonoBehaviour
{
    public AudioClip som_01 ;
    public string nome_animacao = "";
    public float segs  = 10;
    
	public IEnumerator Start ()
	{
	this.GetComponent<Animation>()[nome_animacao].speed = 1f;
    this.GetComponent<Animation>().wrapMode = WrapMode.Loop;
    yield return new WaitForSeconds (segs);
    anim_2();
	}
	
	public void anim_2 ()
    {
    this.GetComponent<Animation>().wrapMode = WrapMode.Loop;
    // Play with only a clip name stops the other clips on the same layer.
    this.GetComponent<Animation>().Play("zombie_01_atacando_final");
	this.GetComponent<Animation>().wrapMode = WrapMode.Loop;

    }
}
