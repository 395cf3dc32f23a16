/*
 * Keeps a flashlight battery level from 0 to 10. Releasing the input buttons named 1 and 2 raises
 * or lowers it by one. Each GUI pass draws the texture for the current level as a 200 by 50
 * rectangle at lugar_x, lugar_y.
 */
using UnityEngine;

[System.Serializable]
public class Bateria_Lanterna : MonoBehaviour {

    public float energia;

    public Texture2D textura_energia_0;

    public Texture2D textura_energia_1;

    public Texture2D textura_energia_2;

    public Texture2D textura_energia_3;

    public Texture2D textura_energia_4;

    public Texture2D textura_energia_5;

    public Texture2D textura_energia_6;

    public Texture2D textura_energia_7;

    public Texture2D textura_energia_8;

    public Texture2D textura_energia_9;

    public Texture2D textura_energia_10;

    public float lugar_x;

    public float lugar_y;

    public Bateria_Lanterna() {
        energia = 10;
        lugar_x = 50;
        lugar_y = 50;
    }

    public virtual void OnGUI() {
        // Only exact whole values match, so a fractional level set on the component from outside
        // draws nothing.
        if (energia == 10) GUI.DrawTexture(new Rect(lugar_x, lugar_y, 200, 50), textura_energia_10);
        if (energia == 9) GUI.DrawTexture(new Rect(lugar_x, lugar_y, 200, 50), textura_energia_9);
        if (energia == 8) GUI.DrawTexture(new Rect(lugar_x, lugar_y, 200, 50), textura_energia_8);
        if (energia == 7) GUI.DrawTexture(new Rect(lugar_x, lugar_y, 200, 50), textura_energia_7);
        if (energia == 6) GUI.DrawTexture(new Rect(lugar_x, lugar_y, 200, 50), textura_energia_6);
        if (energia == 5) GUI.DrawTexture(new Rect(lugar_x, lugar_y, 200, 50), textura_energia_5);
        if (energia == 4) GUI.DrawTexture(new Rect(lugar_x, lugar_y, 200, 50), textura_energia_4);
        if (energia == 3) GUI.DrawTexture(new Rect(lugar_x, lugar_y, 200, 50), textura_energia_3);
        if (energia == 2) GUI.DrawTexture(new Rect(lugar_x, lugar_y, 200, 50), textura_energia_2);
        if (energia == 1) GUI.DrawTexture(new Rect(lugar_x, lugar_y, 200, 50), textura_energia_1);
        if (energia == 0) GUI.DrawTexture(new Rect(lugar_x, lugar_y, 200, 50), textura_energia_0);
    }

    public virtual void Update() {
        if (Input.GetButtonUp("1")) energia += 1;
        if (Input.GetButtonUp("2")) energia -= 1;
        // Clamping runs after both button checks. So releasing 2 at level 0 gives -1, which is
        // reset to 0 in the same Update before the GUI draws.
        if (!(energia >= 0)) energia = 0;
        if (!(energia <= 10)) energia = 10;
    }

}
