/*
 * Draws a 400x100 box saying a player left, 110 pixels below the joined box, so the two sit 10
 * pixels apart when both show.
 */
using UnityEngine;

public class player_dc_obj : MonoBehaviour
{
    public GUISkin skin = null;

    public virtual void OnGUI()
    {
        GUI.skin = skin;
        GUI.Box(new Rect(10, ((Screen.height / 2) - 50) + 10 + 100, 400, 100), "a player has left the game\n(difficulty has decreased)");
    }

}
