/*
 * Each frame, while menu_coisas is assigned, particles emit and the menu items hide whenever the
 * Cenario_01 options or help flag is set; otherwise emission stops and the items show.
 */
using System;
using UnityEngine;

[Serializable]
public class Emitir_Particula : MonoBehaviour
{
    public virtual void Update()
    {
        if (menu_coisas)
            if (Cenario_01.options || Cenario_01.help)
            {
                GetComponent<ParticleEmitter>().emit = true;
                menu_coisas.SetActiveRecursively(false);
            }
            else
            {
                GetComponent<ParticleEmitter>().emit = false;
                menu_coisas.SetActiveRecursively(true);
            }
    }

    public GameObject menu_coisas;
}
