/*
 * Runs a plant's idle animation and, when animar_planta is called, cross-fades to a one-shot clip
 * and plays the attached sound.
 */
using UnityEngine;

public class planta_mover : MonoBehaviour
{
    public string nome_animacao_once;
    public string nome_animacao_loop;

    public planta_mover()
    {
        nome_animacao_once = string.Empty;
        nome_animacao_loop = string.Empty;
    }

    public virtual void animar_planta()
    {
        GetComponent<Animation>().CrossFade(nome_animacao_once);
        GetComponent<AudioSource>().Play();
    }

    public virtual void Start()
    {
        // Start sets the loop clip to repeat and the once clip to stop at its end, so Update can
        // take over again when the once clip finishes.
        GetComponent<Animation>()[nome_animacao_loop].wrapMode = WrapMode.Loop;
        GetComponent<Animation>()[nome_animacao_once].wrapMode = WrapMode.Once;
    }

    public virtual void Update()
    {
        // Whenever the clip named Mover_Planta_Encostar is not playing, this cross-fades to
        // Mover_Planta_01; these names are fixed here, separate from the two name fields.
        if (!(GetComponent<Animation>().IsPlaying("Mover_Planta_Encostar")))
        {
            GetComponent<Animation>().CrossFade("Mover_Planta_01");
        }
    }

}
