using UnityEngine;
using System.Collections;
using System;
using Boo.Lang;

[Serializable]
public class ficar_noite_cam : MonoBehaviour
{

	public float tempo_para_comecar_noite = 3;
	
	public bool pode_mudar_cor;
	 
	public Color color1;
	public Color color2 = Color.black;
	 
	public float duration = 6.0f;
	
	
    public virtual IEnumerator Start ()
    {
        color1 = gameObject.GetComponent<Camera>().backgroundColor;



        yield return new WaitForSeconds(tempo_para_comecar_noite);

        pode_mudar_cor = true;
    }
	 
    public virtual void Update ()
    {
        if(pode_mudar_cor == true)
        {
			// t comes from Time.time since load, not from when night starts, and goes from 0 to 1
			// and back every duration seconds.
			float t = Mathf.PingPong(Time.time, duration)/duration;
			
			gameObject.GetComponent<Camera>().backgroundColor = Color.Lerp(color1, color2, t);
		}
	}
}
