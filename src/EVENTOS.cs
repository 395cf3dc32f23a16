/*
 * Receives level-up calls by method name and writes one fixed console line for each; nothing is
 * stored, so calls can come in any order or repeat.
 */
using System;
using UnityEngine;

[Serializable]
public class EVENTOS : MonoBehaviour
{
    /// <summary>
    /// These handlers only log. Each level from 1 to 10 has its own method name.
    /// </summary>
    public virtual void level_1_achieved()
    {
        // For example, calling level_1_achieved prints EVENTO LEVEL UP 1, and the number in the
        // text always matches the one in the method name.
        Debug.Log("EVENTO LEVEL UP 1");
    }

    public virtual void level_2_achieved()
    {
        Debug.Log("EVENTO LEVEL UP 2");
    }

    public virtual void level_3_achieved()
    {
        Debug.Log("EVENTO LEVEL UP 3");
    }

    public virtual void level_4_achieved()
    {
        Debug.Log("EVENTO LEVEL UP 4");
    }

    public virtual void level_5_achieved()
    {
        Debug.Log("EVENTO LEVEL UP 5");
    }

    public virtual void level_6_achieved()
    {
        Debug.Log("EVENTO LEVEL UP 6");
    }

    public virtual void level_7_achieved()
    {
        Debug.Log("EVENTO LEVEL UP 7");
    }

    public virtual void level_8_achieved()
    {
        Debug.Log("EVENTO LEVEL UP 8");
    }

    public virtual void level_9_achieved()
    {
        Debug.Log("EVENTO LEVEL UP 9");
    }

    public virtual void level_10_achieved()
    {
        Debug.Log("EVENTO LEVEL UP 10");
    }

    /// <summary>
    /// OnGUI has an empty body, so this component draws nothing on screen.
    /// </summary>
    public virtual void OnGUI()
    {
    }
}
