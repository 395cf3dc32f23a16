/*
 * Shakes ObjToShake by random local offsets while atacando is set, and otherwise eases it back to
 * a rest position with per-axis SmoothDamp. Each Update picks that rest position from the network
 * state. HIT_EFEITO_CAM starts a coroutine that turns the shake on after tempo_01 seconds and off
 * after another tempo_01.
 */
using UnityEngine;
using System.Collections;

public class shake_camera : MonoBehaviour
{
	public Transform ObjToShake;
	public bool atacando;
	public float smoothTime = 0.3F;   
	/// <summary>
	/// SmoothDamp needs its velocities to persist between frames, so they are kept in fields.
	/// </summary>
	private float xVelocity = 0.0F;  
	private float yVelocity = 0.0F; 
	private float zVelocity = 0.0F;
	public Vector3 posicao_inicial_camera;
	public float tempo_01 = 1f;

	void Update ()
	{	

		if(Network.isClient||Network.isServer)
		{
			if (!atacando)
			posicao_inicial_camera = new Vector3(2.07f, -41.14f, -29.78f);
		}
		if(!Network.isClient && !Network.isServer && !criar_conectar.estou_jogando)
		{
			posicao_inicial_camera = new Vector3(2.07f, -36.67f, -29.78f);
		}

		if (atacando == true)
		{
		float x2 = Random.Range(0.7f,-0.7f);
		float y2 = Random.Range(0.7f,-0.7f);
		float z2 = Random.Range(0.7f,-0.7f);
			// Offsets add up every frame, so the object drifts randomly until atacando clears and
			// SmoothDamp pulls it back.
			ObjToShake.transform.localPosition += new Vector3(x2, y2, z2); // AQUI EU MEXI NA LOCAL PARA QUANDO TIVER UMA CAMERA ATRAS DA OUTRA FICAR FUNCIONANDO O TREMOR = localPosition
		}
		else
		{
			float posx = Mathf.SmoothDamp(ObjToShake.transform.localPosition.x, posicao_inicial_camera.x, ref xVelocity, smoothTime);  
			float posy = Mathf.SmoothDamp(ObjToShake.transform.localPosition.y, posicao_inicial_camera.y, ref yVelocity, smoothTime);  
			float posz = Mathf.SmoothDamp(ObjToShake.transform.localPosition.z, posicao_inicial_camera.z, ref zVelocity, smoothTime);
			
			ObjToShake.transform.localPosition = new Vector3 (posx, posy, posz);
		}


		
	}
	IEnumerator ativar_camera_shake_01 ()
	{
		
		yield return new WaitForSeconds(tempo_01);
		atacando = true;
		yield return new WaitForSeconds(tempo_01);
		atacando = false;
	}
	public void GG_EFEITO_CAM()
    {        
        Debug.Log("GG EFEITO CAM");
        GetComponent<Animation>().Play ("GG_EFEITO_CAMERA");
    }

    public void HIT_EFEITO_CAM()
    {        
        StartCoroutine(ativar_camera_shake_01());
        GetComponent<Animation>().Play ("hit_efeito");
        Debug.Log("EFEITO CAM");
    }
}
