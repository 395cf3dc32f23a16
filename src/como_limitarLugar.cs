/*
 * Moves this object toward the GameObject named Disco each frame at speed units per second,
 * keeping its rotation's x and z components at zero. The ponto00 and ponto01 flags each add one
 * step, so with both true the object moves twice per frame. AI01Voltar repositions the object and
 * clears both flags for three seconds. easy00, normal00 and hard00 set the speed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class como_limitarLugar : UnityEngine.MonoBehaviour{
	public GameObject target;
	public float speed = 50;public bool ponto00 = true;public bool ponto01 = true;	
	public virtual	void	Update (){
	    // The lookup runs every frame, so target follows whichever object currently has the name
	    // Disco.
	    target = GameObject.Find("Disco");
	    // Mathf.Clamp with both bounds 0 always returns 0, so these statements zero the
	    // quaternion's raw x and z components, not Euler angles.
	    var x_travado = Mathf.Clamp(transform.rotation.x, 0, 0); var rotacao_x = transform.rotation; rotacao_x.x=x_travado; transform.rotation=rotacao_x; var z_travado = Mathf.Clamp(transform.rotation.z, 0, 0); var rotacao_z = transform.rotation; rotacao_z.z=z_travado; transform.rotation=rotacao_z;
	    if (ponto00){
	    transform.LookAt(target.transform.position, transform.up);
	    // Example: with speed 7 and a 0.02 s frame, the object moves 0.14 units along its facing
	    // for each enabled flag.
	    transform.position += speed * Time.deltaTime * transform.forward; 
	    var novo_x = Mathf.Clamp(transform.rotation.x, 0, 0); var nova_rotacao_x = transform.rotation; nova_rotacao_x.x=novo_x; transform.rotation=nova_rotacao_x; var novo_z = Mathf.Clamp(transform.rotation.z, 0, 0); var nova_rotacao_z = transform.rotation; nova_rotacao_z.z=novo_z; transform.rotation=nova_rotacao_z;
	    }if (ponto01){
	    transform.LookAt(target.transform.position, transform.up);
	    transform.position += speed * Time.deltaTime * transform.forward; 
	    var novo_x = Mathf.Clamp(transform.rotation.x, 0, 0); var nova_rotacao_x = transform.rotation; nova_rotacao_x.x=novo_x; transform.rotation=nova_rotacao_x; var novo_z = Mathf.Clamp(transform.rotation.z, 0, 0); var nova_rotacao_z = transform.rotation; nova_rotacao_z.z=novo_z; transform.rotation=nova_rotacao_z;
	    }
	    
	}

	public virtual	void	bateu00 (){
			transform.position = new Vector3(0,15,-10);
	}
	public virtual	IEnumerator	AI01Voltar (){
			ponto00 = false;
			ponto01 = false;
			transform.position = new Vector3(3,15,-10);
			yield return new WaitForSeconds(3);
			ponto00 = true;
			ponto01 = true;
	}

	public virtual	void	easy00 (){
		
		speed = 5;
	}
	public virtual	void	normal00 (){
		
		speed = 7;
	}
	public virtual	void	hard00 (){
		
		speed = 14;
	}

}
