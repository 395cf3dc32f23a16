/*
 * Spawns a copy of Heat at this object's position and rotation every FrequenciaAnimacao seconds.
 */
using System;
using UnityEngine;
[Serializable]
public class HeatWave_Segs : MonoBehaviour
{
    public float FrequenciaAnimacao;
    private float UltimaAnimacao;
    public GameObject Heat;

    public virtual void Start()
    {
        // With -1 the first spawn comes once Time.time exceeds FrequenciaAnimacao - 1, e.g. at 2 s
        // for a 3 s interval.
        UltimaAnimacao = -1;
    }

    public virtual void Update()
    {
        if(Time.time > FrequenciaAnimacao + UltimaAnimacao)
        {
            Instantiate(Heat, transform.position, transform.rotation);
            UltimaAnimacao = Time.time;
        }
    }
}
