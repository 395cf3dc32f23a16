/*
 * Holds a material and two colors, both white by default, plus a static 0.5 duration shared by all
 * instances; Start does nothing.
 */
using UnityEngine;
using System;
[Serializable]
public class Mantedor_Texturas : MonoBehaviour
{
    [NonSerialized]
    public static float duration = 0.5f;
    public Material pedra;
    public Color colorStart;
    public Color colorEnd;

    public Mantedor_Texturas()
    {
        colorStart = Color.white;
        colorEnd = Color.white;
    }

    // Use this for initialization
    public virtual void Start()
    {
    }
}
