using UnityEngine;
using System;
using Boo.Lang;

[Serializable]
public class flecha_player_tamanho : MonoBehaviour
{
	
    public virtual void Update ()
    {
		// On level 3 the scale is set every frame.
		if(Vencer_Partida.estou_levelSTATIC == 3)
		{
			transform.localScale = new Vector3(5,5,5);
		}	
	}
}
