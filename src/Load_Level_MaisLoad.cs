/*
 * After tempo seconds, shows a Loading... label for one second, then loads the scene at build
 * index level.
 */
using System;
using UnityEngine;
using System.Collections;
[Serializable]
public class Load_Level_MaisLoad : MonoBehaviour
{
    public float tempo;
    public float level;
    public bool loading;
    public GUISkin skin_01;

    public virtual IEnumerator Start()
    {
        loading = false;
        yield return new WaitForSeconds(tempo);
        loading = true;
        yield return new WaitForSeconds(1);
        Application.LoadLevel(((int)(level)));
    }

    public virtual void OnGUI()
    {
        GUI.skin = skin_01;
        if(loading)
            GUI.Label(new Rect(Screen.width / 2 - 100, Screen.height / 2 - 25 + 200, 200, 50), "Loading...");
    }
}
