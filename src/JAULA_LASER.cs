/*
 * WAVE_01 plays the JAULA_DESCER clip while the shared static flag is true, and otherwise moves
 * the object straight to a fixed height.
 */
using UnityEngine;
using System;
[Serializable]
public class JAULA_LASER : MonoBehaviour
{
    /// <summary>
    /// Static, so one value is shared by all instances; each Start resets it to true.
    /// </summary>
    [NonSerialized]
    public static bool pode_animar_laser = true;
    /// <summary>
    /// Per-instance copy of the static flag, refreshed each Update so it shows in the Inspector.
    /// </summary>
    public bool DBpode_animar_laser;

    public JAULA_LASER()
    {
        DBpode_animar_laser = true;
    }

    public virtual void Start()
    {
        pode_animar_laser = true;
    }

    public virtual void Update()
    {
        if(!Network.isClient && !Network.isServer)
        {
            GetComponent<Animation>().enabled = false;
        }
        DBpode_animar_laser = pode_animar_laser;
    }

    public virtual void WAVE_01()
    {
        if(pode_animar_laser)
        {
            GetComponent<Animation>().Play("JAULA_DESCER");
            Debug.Log("JAULA_DESCER");
        }
        if(!pode_animar_laser)
        {
            Vector3 posicao = transform.position;
            posicao.y = -329.9f;
            transform.position = posicao;
        }
    }
}
