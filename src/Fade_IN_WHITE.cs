using System;
using UnityEngine;
[Serializable]
public class Fade_IN_WHITE : MonoBehaviour
{
    public Texture2D fadeOutTexture;
    public float fadeSpeed;
    public int drawDepth;
    private float alpha;
    private int fadeDir;

    public Fade_IN_WHITE()
    {
        fadeSpeed = 0.3f;
        drawDepth = -1000;
        alpha = 1f;
        fadeDir = -1;
    }

    public virtual void OnGUI()
    {
        // fade in/out na direção calculando o total de cor da textura
        alpha += fadeDir * fadeSpeed * Time.deltaTime;
        // limitar fade de 0 a 1. Isso faz com que seja possível fazer Lerp()s suaves
        alpha = Mathf.Clamp01(alpha);
        // setar alpha da cor da textura como nosso valor calculado alpha
        Color cor = GUI.color;
        cor.a = alpha;
        GUI.color = cor;
        // Lower GUI depth draws on top, so -1000 keeps the fade texture above the other GUI
        // layers.
        GUI.depth = drawDepth;
        // desenhando a textura na tela inteira
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);
    }

    public virtual void fadeIn()
    {
        fadeDir = 1;
    }

    public virtual void fadeOut()
    {
        fadeDir = -1;
    }

    /// <summary>
    /// Start overrides the constructor's fade-out: alpha starts at 0 and rises, reaching 1 after
    /// about 3.3 s at fadeSpeed 0.3.
    /// </summary>
    public virtual void Start()
    {
        alpha = 0;
        fadeIn();
    }
}
