using System;
using UnityEngine;

[Serializable]
public class EVENTO_PEGOU_DENTES : MonoBehaviour
{
    public virtual void Start()
    {
        ((Light) lanterna.GetComponent(typeof(Light))).range = 29;
    }

    public virtual void dentes_01()
    {
        ((Light) lanterna.GetComponent(typeof(Light))).range = 70;
    }

    public GameObject lanterna;
}
