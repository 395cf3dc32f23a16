/*
 * Waits tempo seconds after start, then loads the scene at build index level, truncated to an int
 * (2.9 becomes 2).
 */
using System;
using UnityEngine;
using System.Collections;
[Serializable]
public class Load_Level_Em : MonoBehaviour
{
    public float tempo;
    public float level;

    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(tempo);
        Application.LoadLevel(((int)(level)));
    }
}
