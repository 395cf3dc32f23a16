/*
 * Sets cursorTexture as the mouse cursor once at start; a zero hotSpot puts the click point at the
 * texture's top-left corner.
 */
using UnityEngine;

public class reiniciar_cursor_mouse : MonoBehaviour
{
    public Texture2D cursorTexture = null;
    public CursorMode cursorMode;
    public Vector2 hotSpot;

    public reiniciar_cursor_mouse()
    {
        cursorMode = CursorMode.Auto;
        hotSpot = Vector2.zero;
    }

    public virtual void Start()
    {
        Cursor.SetCursor(cursorTexture, hotSpot, cursorMode);
    }

}
