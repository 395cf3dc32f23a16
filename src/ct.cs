/*
 * Once started, coroutine desativar_em deactivates the GameObject after segs seconds (default 4)
 * and clears pode, so any later call does nothing; Start sets pode true.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class ct : MonoBehaviour
{
    public ct()
    {
        segs = 4;
        pode = true;
    }

    public virtual void Start()
    {
        pode = true;
    }

    public virtual IEnumerator desativar_em()
    {
        if (pode)
        {
            yield return new UnityEngine.WaitForSeconds(segs);
            gameObject.active = false;
            pode = false;
        }
    }

    public float segs;
    public bool pode;
}
