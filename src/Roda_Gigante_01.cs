/*
 * Main sets clip RG_Girando_01 to loop at speed 1, and Update calls Play on that clip every frame
 * to keep it running.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Roda_Gigante_01 : MonoBehaviour
{
    public virtual void Update()
    {
        GetComponent<Animation>().Play("RG_Girando_01");
    }

    public virtual void Main()
    {
        GetComponent<Animation>()["RG_Girando_01"].wrapMode = WrapMode.Loop;
        GetComponent<Animation>()["RG_Girando_01"].speed = 1f;
    }
}
