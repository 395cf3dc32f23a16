/*
 * Component whose only method, Update, is empty, so it does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class textura_trocar : MonoBehaviour
{
 public void  Update(){

   }


}
