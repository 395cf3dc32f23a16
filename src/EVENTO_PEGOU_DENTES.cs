/*
 * Starts the lantern light at range 29 and widens it to 70 once dentes_01 runs.
 */
using System;
using UnityEngine;

[Serializable]
public class EVENTO_PEGOU_DENTES : MonoBehaviour
{
    public virtual void Start()
    {
        lanterna.GetComponent<Light>().range = 29;
    }

    public virtual void dentes_01()
    {
        lanterna.GetComponent<Light>().range = 70;
    }

    public GameObject lanterna;
}
