/*
 * Sets the field of view of this object's camera to field_menor (25 by default) or back to 60,
 * blends in FIELD_OF_VIEW_ANIM, or plays an end-game clip after 4 seconds.
 */
using System;
using UnityEngine;
using System.Collections;
[Serializable]
public class er : MonoBehaviour
{
    public int field_menor;

    public er()
    {
        field_menor = 25;
    }

    public virtual void FIELD_OF_VIEW_MENOR()
    {
        GetComponent<Camera>().fieldOfView = field_menor;
    }

    public virtual void MUDAR_FIELD_OF_VIEW()
    {
        GetComponent<Animation>().Blend("FIELD_OF_VIEW_ANIM");
    }

    public virtual void NORMALIZAR_FIELD_OF_VIEW()
    {
        GetComponent<Camera>().fieldOfView = 60;
    }

    /// <summary>
    /// This runs only through StartCoroutine; a plain call only builds the enumerator, so nothing
    /// waits and nothing plays.
    /// </summary>
    public virtual IEnumerator FIELD_OF_VIEW_END_GAME()
    {
        yield return new WaitForSeconds(4);
        GetComponent<Animation>().Play("FIELD_OF_VIEW_END_GAME_ANIM");
    }
}
