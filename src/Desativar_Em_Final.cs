/*
 * Deactivates its GameObject once, segs seconds after Start; the constructor sets segs to 4 as the
 * default.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Desativar_Em_Final : MonoBehaviour
{
    public Desativar_Em_Final()
    {
        segs = 4;
    }

    public virtual IEnumerator Start()
    {
        yield return new UnityEngine.WaitForSeconds(segs);
        gameObject.active = false;
    }

    public float segs;
}
