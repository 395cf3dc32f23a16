/*
 * Each frame, eases this object's local y toward the local y of ir_ate_obj and leaves x and z
 * unchanged.
 */
using UnityEngine;
using System;
using Boo.Lang;

[Serializable]
public class ir_para_posisao : MonoBehaviour
{
	
	public float velocidade;
	
	public int suavidade = 2;
	
	public Transform ir_ate_obj;
	
	
    public virtual void Update ()
    {
        // velocidade carries SmoothDamp's velocity from frame to frame. suavidade is the smoothing
        // time in seconds.
        var newPosY = Mathf.SmoothDamp(transform.localPosition.y, ir_ate_obj.localPosition.y, ref velocidade, suavidade);

        var newPosFinalY = newPosY;
		
		//Vector3
		var posicao = transform.localPosition;
		posicao.y = newPosFinalY;
		
		transform.localPosition = posicao;
	}
}
