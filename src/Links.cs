/*
 * Draws a column of buttons: five open external pages in the browser and play a click sound, and
 * one opens a photo gallery. The gallery, shown while Fotos is true, draws a framed 800×600 box,
 * the current picture at its native size in the screen center, ten numbered buttons that choose
 * which picture is shown, and a close button.
 */
using System;
using UnityEngine;
[Serializable]
public class Links : MonoBehaviour
{
    public GUISkin customSkin;
    /// <summary>
    /// Gallery visibility; set by the Fotos button and cleared by Fechar.
    /// </summary>
    public bool Fotos;
    public AudioClip botao_01;
    /// <summary>
    /// The picture now on display; its width and height are read every gallery frame, so it needs a
    /// texture before the gallery opens.
    /// </summary>
    public Texture2D Foto;
    public Texture2D foto1;
    public Texture2D foto2;
    public Texture2D foto3;
    public Texture2D foto4;
    public Texture2D foto5;
    public Texture2D foto6;
    public Texture2D foto7;
    public Texture2D foto8;
    public Texture2D foto9;
    public Texture2D foto10;

    public virtual void OnGUI()
    {
        GUI.skin = customSkin;
        // Each link button uses the AudioSource on this same object for the click sound.
        if(GUI.Button(new Rect(10, 10, 150, 30), "Facebook"))
        {
            Application.OpenURL("http://www.facebook.example/pages/SampleBand/100000000000000");
            GetComponent<AudioSource>().PlayOneShot(botao_01);
        }
        if(GUI.Button(new Rect(14, 50, 150, 30), "Soundcloud"))
        {
            Application.OpenURL("http://soundcloud.example/sampleband");
            GetComponent<AudioSource>().PlayOneShot(botao_01);
        }
        if(GUI.Button(new Rect(10, 90, 150, 30), "Palco Mp3"))
        {
            Application.OpenURL("http://palcomp3.example/sampleband/");
            GetComponent<AudioSource>().PlayOneShot(botao_01);
        }
        if(GUI.Button(new Rect(10, 130, 150, 30), "Twitter"))
        {
            Application.OpenURL("http://twitter.example/#!/sampleband");
            GetComponent<AudioSource>().PlayOneShot(botao_01);
        }
        if(GUI.Button(new Rect(10, 170, 150, 30), "Orkut"))
        {
            Application.OpenURL("http://www.orkut.example/Community?cmm=10000000");
            GetComponent<AudioSource>().PlayOneShot(botao_01);
        }
        if(GUI.Button(new Rect(10, 210, 150, 30), "Fotos"))
        {
            Fotos = true;
            GetComponent<AudioSource>().PlayOneShot(botao_01);
        }
        if(Fotos)
        {
            // Sits just above the box's top-right corner: x from center+280 to center+430, y from
            // center-330 to center-300, while the box starts at center-300.
            if(GUI.Button(new Rect(Screen.width / 2 + 280, Screen.height / 2 - 330, 150, 30), "Fechar"))
                Fotos = false;
            GUI.Box(new Rect(Screen.width / 2 - 400, Screen.height / 2 - 300, 800, 600), string.Empty);
            // Centers the picture at its own size, e.g. 640×480 on a 1280×800 screen gives x = 640
            // - 320 = 320 and y = 400 - 240 = 160.
            GUI.DrawTexture(new Rect(Screen.width / 2 - Foto.width / 2, Screen.height / 2 - Foto.height / 2, Foto.width, Foto.height), Foto);
            // The ten thumbnail buttons are 50 wide and 60 apart, from x = center-300 for 1 to
            // center+240 for 10, in a row along the box's bottom 50 pixels.
            if(GUI.Button(new Rect(Screen.width / 2 - 400 + 100, Screen.height / 2 + 250, 50, 50), "1"))
                Foto = foto1;
            if(GUI.Button(new Rect(Screen.width / 2 - 340 + 100, Screen.height / 2 + 250, 50, 50), "2"))
                Foto = foto2;
            if(GUI.Button(new Rect(Screen.width / 2 - 280 + 100, Screen.height / 2 + 250, 50, 50), "3"))
                Foto = foto3;
            if(GUI.Button(new Rect(Screen.width / 2 - 220 + 100, Screen.height / 2 + 250, 50, 50), "4"))
                Foto = foto4;
            if(GUI.Button(new Rect(Screen.width / 2 - 160 + 100, Screen.height / 2 + 250, 50, 50), "5"))
                Foto = foto5;
            if(GUI.Button(new Rect(Screen.width / 2 - 100 + 100, Screen.height / 2 + 250, 50, 50), "6"))
                Foto = foto6;
            if(GUI.Button(new Rect(Screen.width / 2 - 40 + 100, Screen.height / 2 + 250, 50, 50), "7"))
                Foto = foto7;
            if(GUI.Button(new Rect(Screen.width / 2 + 20 + 100, Screen.height / 2 + 250, 50, 50), "8"))
                Foto = foto8;
            if(GUI.Button(new Rect(Screen.width / 2 + 80 + 100, Screen.height / 2 + 250, 50, 50), "9"))
                Foto = foto9;
            if(GUI.Button(new Rect(Screen.width / 2 + 140 + 100, Screen.height / 2 + 250, 50, 50), "10"))
                Foto = foto10;
        }
    }
}
