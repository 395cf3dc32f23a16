/*
 * Sets the movie texture to loop on start, then calls Play every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class texture_play : MonoBehaviour
{
	public MovieTexture movTexture;
	public void  Start (){


		movTexture.loop = true;

		}

		public void  Update (){




	    	movTexture.Play ();

				  }



}
