/*
 * Removes its GameObject entirely segs seconds after Start; the constructor sets segs to 4 as the
 * default.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Destruir_este_obj_em : MonoBehaviour
{
    public Destruir_este_obj_em()
    {
        segs = 4;
    }

    public virtual IEnumerator Start()
    {
        yield return new UnityEngine.WaitForSeconds(segs);
        UnityEngine.Object.Destroy(gameObject);
    }

    public float segs;
}
