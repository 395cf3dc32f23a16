/*
 * Shakes ObjToShake and then eases it back to rest. HIT_EFEITO_CAM starts a coroutine that waits
 * tempo_01 seconds, turns atacando on for another tempo_01 seconds, then turns it off. While
 * atacando is on, Update nudges the local position by random offsets each frame. Once it is off,
 * SmoothDamp brings the object back to posicao_inicial_camera. Both effect methods also play a
 * clip on this object's Animation component.
 */
using UnityEngine;
using System.Collections;
using System;
using Boo.Lang;

[Serializable]
public class tremer_camera : MonoBehaviour
{
	
	public Transform ObjToShake;
	
	public bool atacando;
	
	public float smoothTime = 0.3f;
	 
	private float xVelocity = 0.0f;
	private float yVelocity = 0.0f;
	private float zVelocity = 0.0f;
	
	/// <summary>
	/// The rest position that Update returns ObjToShake to. It is never set in code, so it keeps
	/// whatever value it was given beforehand.
	/// </summary>
	public Vector3 posicao_inicial_camera;
	
	public float tempo_01 = 1;
	
    public virtual void Update ()
    {
        if(atacando == true)
        {
			 float x = UnityEngine.Random.Range(0.7f,-0.7f);
			 float y = UnityEngine.Random.Range(0.7f,-0.7f);
			 float z = UnityEngine.Random.Range(0.7f,-0.7f);
			 
			// The offsets add up from frame to frame, so the object drifts during the shake until
			// the easing pulls it back.
			ObjToShake.transform.localPosition += new Vector3(x,y,z);
		}
		else
		{
			// Eases ObjToShake back from where it stands. The velocity fields carry SmoothDamp
			// state between frames.
			var newPosX = Mathf.SmoothDamp(ObjToShake.transform.localPosition.x, posicao_inicial_camera.x, ref xVelocity, smoothTime);
			var newPosY = Mathf.SmoothDamp(ObjToShake.transform.localPosition.y, posicao_inicial_camera.y, ref yVelocity, smoothTime);
			var newPosZ = Mathf.SmoothDamp(ObjToShake.transform.localPosition.z, posicao_inicial_camera.z, ref zVelocity, smoothTime);
			
			ObjToShake.transform.localPosition = new Vector3(newPosX,newPosY,newPosZ);
		}
	}
	
	/// <summary>
	/// Each call runs its own timeline. Example: with tempo_01 at 1, calls at 0 and 1.5 shake from
	/// 1 to 2 and again from 2.5 to 3.5.
	/// </summary>
	public virtual IEnumerator ativar_camera_shake_01 ()
	{
        yield return new WaitForSeconds(tempo_01);
		
		atacando = true;
		
		yield return new WaitForSeconds(tempo_01);
		
		atacando = false;
	}
	
	public virtual void GG_EFEITO_CAM ()
	{
		Debug.Log("GG EFEITO CAM");
		GetComponent<Animation>().Play("GG_EFEITO_CAMERA");
	}
	
	public virtual void HIT_EFEITO_CAM ()
	{
		StartCoroutine(ativar_camera_shake_01());
		GetComponent<Animation>().Play("hit_efeito");
		Debug.Log("EFEITO CAM");
	}
}
