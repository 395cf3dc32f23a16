/*
 * When the left mouse button is released, clears the shared static
 * spawn_point_torre.selected_global flag if it is set and none of the eight listed tower spawn
 * points has its own selected flag set.
 */
using System;
using UnityEngine;

[Serializable]
public class spawn_corrigir_bug : MonoBehaviour
{
    public GameObject spawn_01;
    public GameObject spawn_02;
    public GameObject spawn_03;
    public GameObject spawn_04;
    public GameObject spawn_05;
    public GameObject spawn_06;
    public GameObject spawn_07;
    public GameObject spawn_08;
    
    
    /// <summary>
    /// All eight fields must be assigned and carry a spawn_point_torre component, because they are
    /// read without a null check. The &amp;&amp; chain stops at the first selected point.
    /// </summary>
    public virtual void  Update (){
    	
    	/*Deixa todos os spawn com o visual de não selecionados se ninguem estiver sendo arrastado*/
		if(Input.GetMouseButtonUp(0) && spawn_point_torre.selected_global 
		&& !spawn_01.GetComponent<spawn_point_torre>().selected 
		&& !spawn_02.GetComponent<spawn_point_torre>().selected 
		&& !spawn_03.GetComponent<spawn_point_torre>().selected 
		&& !spawn_04.GetComponent<spawn_point_torre>().selected
		&& !spawn_05.GetComponent<spawn_point_torre>().selected 
		&& !spawn_06.GetComponent<spawn_point_torre>().selected 
		&& !spawn_07.GetComponent<spawn_point_torre>().selected
		&& !spawn_08.GetComponent<spawn_point_torre>().selected)
		spawn_point_torre.selected_global = false;
    }
    
}
