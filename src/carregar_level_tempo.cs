/*
 * Waits tempo seconds, sets loading so OnGUI draws a Loading label, then after one more second
 * loads the scene whose build index is level. Start is a coroutine, so the scene keeps rendering
 * during both waits.
 */
using UnityEngine;
using System.Collections;

public class carregar_level_tempo : MonoBehaviour
{
    public float tempo;
    public float level;
    public bool loading;
    public GUISkin skin_01 = null;

    public virtual IEnumerator Start()
    {
        loading = false;
        yield return new WaitForSeconds(tempo);
        loading = true;
        yield return new WaitForSeconds(1);
        // The float level is cast to int before loading, so a value of 2.7 loads build index 2.
        Application.LoadLevel((int)level);
    }

    public virtual void OnGUI()
    {
        GUI.skin = skin_01;
        if (loading)
        {
            GUI.Label(new Rect((Screen.width / 2) - 100, ((Screen.height / 2) - 25) + 200, 200, 50), "Loading...");
        }
    }

}
