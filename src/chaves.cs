/*
 * Tracks which of ten keys the player holds, as static flags any script can read. Each
 * Liberar_Chave_N sets the matching instance DEBUG field and plays som_pegou_chave through this
 * object's AudioSource. Update then copies all ten instance fields into the statics every frame,
 * so the statics always follow this component's fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class chaves : UnityEngine.MonoBehaviour{
	/// <summary>
	/// Read these statics from other scripts; a value written to them directly lasts only until
	/// this component's next Update overwrites it.
	/// </summary>
	public static bool chave_1;
	public static bool chave_2;
	public static bool chave_3;
	public static bool chave_4;
	public static bool chave_5;
	public static bool chave_6;
	public static bool chave_7;
	public static bool chave_8;
	public static bool chave_9;
	public static bool chave_10;

/// <summary>
/// These instance fields are the real source of the flags, so ticking one in the Inspector grants
/// that key without picking it up.
/// </summary>
public bool chave_1DEBUG = false;
public bool chave_2DEBUG = false;
public bool chave_3DEBUG = false;
public bool chave_4DEBUG = false;
public bool chave_5DEBUG = false;
public bool chave_6DEBUG = false;
public bool chave_7DEBUG = false;
public bool chave_8DEBUG = false;
public bool chave_9DEBUG = false;
public bool chave_10DEBUG = false;	
	public AudioClip som_pegou_chave;
	public virtual void Update () {
	
	chave_1 = chave_1DEBUG;
	chave_2 = chave_2DEBUG;
	chave_3 = chave_3DEBUG;
	chave_4 = chave_4DEBUG;
	chave_5 = chave_5DEBUG;
	chave_6 = chave_6DEBUG;
	chave_7 = chave_7DEBUG;
	chave_8 = chave_8DEBUG;
	chave_9 = chave_9DEBUG;
	chave_10 = chave_10DEBUG;
		
	}
	
	/// <summary>
	/// After the pickup sound this waits four seconds, then sends objetivo_1 to every GameObject in
	/// the scene; objects without that method are skipped.
	/// </summary>
	public virtual	IEnumerator	Liberar_Chave_1 (){
	
	chave_1DEBUG = true;
	
	// Every Liberar_Chave method expects an AudioSource on this same GameObject.
	GetComponent<AudioSource>().PlayOneShot(som_pegou_chave);
	 //PLAY THE AUDIOSOURCE att TRIGGER 
	 
	yield return new WaitForSeconds(4);
	 
	
		int indice = 0;
		GameObject[] objetos = (GameObject[])FindObjectsOfType(typeof(GameObject));
		for (indice = 0; indice<objetos.Length; indice++){
		objetos[indice].SendMessage("objetivo_1",SendMessageOptions.DontRequireReceiver); 
		 }
	 
	
	}
	
	public virtual	void	Liberar_Chave_2 (){
	
	chave_2DEBUG = true;
	GetComponent<AudioSource>().PlayOneShot(som_pegou_chave);
		
	}
	
	public virtual	void	Liberar_Chave_3 (){
	
	chave_3DEBUG = true;
	GetComponent<AudioSource>().PlayOneShot(som_pegou_chave);
		
	}
	
	/// <summary>
	/// Besides marking key 4, this broadcasts ativar_trigger_igreja to every GameObject at once,
	/// with no delay like the one used for key 1.
	/// </summary>
	public virtual	void	Liberar_Chave_4 (){
	
	chave_4DEBUG = true;
	GetComponent<AudioSource>().PlayOneShot(som_pegou_chave);
	
	
	
		int indice = 0;
		GameObject[] objetos = (GameObject[])FindObjectsOfType(typeof(GameObject));
		for (indice = 0; indice<objetos.Length; indice++){
		objetos[indice].SendMessage("ativar_trigger_igreja",SendMessageOptions.DontRequireReceiver); 
		 }
		
	}

	public virtual	void	Liberar_Chave_5 (){
	
	chave_5DEBUG = true;
	GetComponent<AudioSource>().PlayOneShot(som_pegou_chave);
		
	}
	
	public virtual	void	Liberar_Chave_6 (){
	
	chave_6DEBUG = true;
	GetComponent<AudioSource>().PlayOneShot(som_pegou_chave);
		
	}
	
	public virtual	void	Liberar_Chave_7 (){
	
	chave_7DEBUG = true;
	GetComponent<AudioSource>().PlayOneShot(som_pegou_chave);
		
	}
	
	public virtual	void	Liberar_Chave_8 (){
	
	chave_8DEBUG = true;
	GetComponent<AudioSource>().PlayOneShot(som_pegou_chave);
		
	}
	
	public virtual	void	Liberar_Chave_9 (){
	
	chave_9DEBUG = true;
	GetComponent<AudioSource>().PlayOneShot(som_pegou_chave);
		
	}

	public virtual	void	Liberar_Chave_10 (){
	
	chave_10DEBUG = true;
	GetComponent<AudioSource>().PlayOneShot(som_pegou_chave);
		
	}

}
