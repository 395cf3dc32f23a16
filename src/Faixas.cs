/*
 * Draws one texture as two full-width bands half off the screen's top and bottom edges, and locks
 * the cursor every frame.
 */
using System;
using UnityEngine;
[Serializable]
public class Faixas : MonoBehaviour
{
    public Texture2D faixa;

    public virtual void OnGUI()
    {
        // Primeira Faixa
        GUI.depth = 123;
        GUI.DrawTexture(new Rect(0, -70, Screen.width + 999, 140), faixa);
        // Segunda Faixa
        GUI.DrawTexture(new Rect(0, Screen.height - 140 + 70, Screen.width + 999, 140), faixa);
    }
    public virtual void Update()
    {
        Screen.lockCursor = true;
    }
}
