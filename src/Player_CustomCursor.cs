/*
 * Holds cursor textures and flags for other code to read. IconeCursorOn locks the system cursor
 * through Screen.lockCursor. IconeCursorOff only clears texturaOn and leaves the lock as it is.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Player_CustomCursor : MonoBehaviour
{
    public Texture2D cursorImage;
    public bool cursorImageFalse;
    public bool texturaOn;
    public Texture2D CursorOn;
    public Texture2D[] CursorOff;
    [NonSerialized]
    public static int guiDepth;
    public Player_CustomCursor()
    {
        cursorImageFalse = true;
    }

    public virtual void Start()
    {
    }

    public virtual void OnGUI()
    {
    }

    public virtual void IconeCursorOff()
    {
        texturaOn = false;
    }

    public virtual void IconeCursorOn()
    {
        texturaOn = true;
        cursorImageFalse = false;
        Screen.lockCursor = true;
    }
}
