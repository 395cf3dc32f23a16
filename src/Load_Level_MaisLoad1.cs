/*
 * Loads the scene at build index level one second after either tempo seconds pass or any key is
 * pressed, whichever comes first, while drawing a Loading... label and a press-any-key prompt.
 */
using UnityEngine;
using System.Collections;
using System;
[Serializable]
public class Load_Level_MaisLoad1 : MonoBehaviour
{
    public float tempo;
    public float level;
    public bool loading;
    public GUISkin skin_01;
    public GUISkin skin_02;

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
        GUI.skin = skin_02;
        // The prompt's top sits at height minus height/3.5, e.g. 800 - 228.6 = 571.4 on an
        // 800-pixel screen.
        GUI.Box(new Rect(Screen.width / 2 - 150, Screen.height - (Screen.height / 3.5f), 300, 50), "- Press any key -");
    }

    public virtual void Update()
    {
        // The loading check stops held or repeated keys, or a press after the timed path set
        // loading, from starting another CARREGAR.
        if(Input.anyKey && !loading)
        {
            loading = true;
            StartCoroutine(CARREGAR());
        }
    }

    public virtual IEnumerator CARREGAR()
    {
        yield return new WaitForSeconds(1);
        Application.LoadLevel(((int)(level)));
    }
}
