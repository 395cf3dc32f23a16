/*
 * Draws mensagem twice: first a dark-skin box 2 pixels left and 2 up, then the main-skin box over
 * it, which leaves a shadow edge.
 */
using System;
using UnityEngine;
[Serializable]
public class Mensagem : MonoBehaviour
{
    public GUISkin skinPlacar;
    public GUISkin skinPlacar_preto;
    public string mensagem;

    public Mensagem()
    {
        mensagem = string.Empty;
    }

    public virtual void OnGUI()
    {
        GUI.skin = skinPlacar_preto;
        GUI.Box(new Rect(Screen.width / 2 - 100 - 2, 300, 200, 50), mensagem);
        GUI.skin = skinPlacar;
        GUI.Box(new Rect(Screen.width / 2 - 100, 302, 200, 50), mensagem);
    }
}
