/*
 * Main sends ApplyDamage with 5.0 to this GameObject, and ApplyDamage prints the value it
 * receives.
 */
using System;
using UnityEngine;

[System.Serializable]
public class como_mandarmsg : UnityEngine.MonoBehaviour{

	public virtual void ApplyDamage (float damage){
	    print(damage);
	}

	public virtual	void	Main (){
	 gameObject.SendMessage("ApplyDamage", 5.0f);
	}

}
