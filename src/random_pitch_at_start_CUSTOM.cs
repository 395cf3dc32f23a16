/*
 * Once at start, sets the attached AudioSource to a random pitch between valor_1 and valor_2,
 * which default to 1 and 2.
 */
using UnityEngine;

public class random_pitch_at_start_CUSTOM : MonoBehaviour
{
    public float valor_1;
    public float valor_2;

    public random_pitch_at_start_CUSTOM()
    {
        valor_1 = 1f;
        valor_2 = 2f;
    }

    public virtual void Start()
    {
        this.GetComponent<AudioSource>().pitch = UnityEngine.Random.Range(valor_1, valor_2);
    }

}
