/*
 * Each GUI pass draws a 400x100 box near the left edge, vertically centred, saying that a player
 * joined.
 */
using UnityEngine;

public class player_connected_obj : MonoBehaviour
{
    public GUISkin skin = null;

    public virtual void OnGUI()
    {
        GUI.skin = skin;
        GUI.Box(new Rect(10, (Screen.height / 2) - 50, 400, 100), "a player has joined the game.");
    }

}
