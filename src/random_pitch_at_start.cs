/*
 * Gives the attached AudioSource a random pitch between 1.9 and 2.2 once at start.
 */
using UnityEngine;

public class random_pitch_at_start : MonoBehaviour
{
    public virtual void Start()
    {
        this.GetComponent<AudioSource>().pitch = UnityEngine.Random.Range(1.9f, 2.2f);
    }

}
