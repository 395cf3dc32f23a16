/*
 * Draws a button in the top-left corner; pressing it logs a line and sends
 * ATIVAR_ACHIEVEMENT_LEVEL_1 to every active GameObject, skipping objects without a receiver.
 */
using System;
using UnityEngine;

[Serializable]
public class nf : MonoBehaviour
{

	public void  Start (){

	}

	public void  Update (){


	}

	public void  OnGUI (){

		if (GUI.Button (new Rect (1, 1, 200, 50), "ATIVAR ACHIEV"))
		{

          Debug.Log("MANDAR ATIVAR O ACHIEVEMENT");

          var objetos = GameObject.FindObjectsOfType(typeof(GameObject)) as GameObject[];
          foreach (var objeto in objetos)
          objeto.SendMessage("ATIVAR_ACHIEVEMENT_LEVEL_1", SendMessageOptions.DontRequireReceiver);



					}




			}




}
