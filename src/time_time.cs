/*
 * Shows Time.time, the seconds since the game started, in a top-left box.
 */
using System;
using UnityEngine;

[Serializable]
public class time_time : MonoBehaviour
{

public void  OnGUI (){



        GUI.Box (new Rect (1, 1, 200, 50), "" + Time.time);



        }




}
