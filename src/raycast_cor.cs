/*
 * Highlights an object: mudar_cor and mudar_cor_devolta toggle a flag, and Update paints the
 * material either cor_sublinhado or the colour saved at start.
 */
using UnityEngine;

public class raycast_cor : MonoBehaviour
{
    public Color cor_sublinhado;
    public Color cor_inicial;
    public bool mudar_de_cor;

    public virtual void Start()
    {
        // Saves the colour before any highlight so it can be restored; reading .material gives
        // this renderer its own material instance.
        cor_inicial = GetComponent<Renderer>().material.color;
    }

    public virtual void mudar_cor()
    {
        mudar_de_cor = true;
    }

    public virtual void mudar_cor_devolta()
    {
        mudar_de_cor = false;
    }

    public virtual void Update()
    {
        if (mudar_de_cor)
        {
            GetComponent<Renderer>().material.color = cor_sublinhado;
        }

        if (!mudar_de_cor)
        {
            GetComponent<Renderer>().material.color = cor_inicial;
        }

    }

}
