/*
 * Forwards a random attack sound request to the monstro on another object.
 */
using UnityEngine;

public class mandar_tocar_animacao : MonoBehaviour
{
    public GameObject mandar_esse_obj_tocar ;
    
	public void mandar_tocar_som_ataque_random ()
	{
	mandar_esse_obj_tocar.GetComponent<monstro>().tocar_som_ataque_random();
	}
}
