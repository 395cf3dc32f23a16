/*
 * On start, gives up to three named clips of the Animation component a random playback speed, each
 * drawn from its own pair of bounds.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class RANDOM_velocidade_animacoes_especificas1 : MonoBehaviour
{
    public float velocidade_1;
    public float velocidade_2;
    public float velocidade_3;
    public float velocidade_4;
    public float velocidade_5;
    public float velocidade_6;
    public string anim_1;
    public string anim_2;
    public string anim_3;
    public RANDOM_velocidade_animacoes_especificas1()
    {
        velocidade_1 = 1;
        velocidade_2 = 1;
        velocidade_3 = 1;
        velocidade_4 = 1;
        velocidade_5 = 1;
        velocidade_6 = 1;
    }

    public virtual void Start()
    {
        // A null or empty name skips that clip. The bounds default to 1, which gives speed 1. With
        // velocidade_1 at 0.8 and velocidade_2 at 1.2, anim_1 plays at a speed between 0.8 and
        // 1.2.
        if (!string.IsNullOrEmpty(anim_1))
        {
            GetComponent<Animation>()[anim_1].speed = UnityEngine.Random.Range(velocidade_1, velocidade_2);
        }

        if (!string.IsNullOrEmpty(anim_2))
        {
            GetComponent<Animation>()[anim_2].speed = UnityEngine.Random.Range(velocidade_3, velocidade_4);
        }

        if (!string.IsNullOrEmpty(anim_3))
        {
            GetComponent<Animation>()[anim_3].speed = UnityEngine.Random.Range(velocidade_5, velocidade_6);
        }
    }
}
