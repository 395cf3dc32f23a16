/*
 * Plays the attached Animation's default clip in Awake, before any Start method runs.
 */
using UnityEngine;

public class renovar_dica : MonoBehaviour
{
    public virtual void Awake()
    {
        GetComponent<Animation>().Play();
    }

}
