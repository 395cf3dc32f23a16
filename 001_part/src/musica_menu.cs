using UnityEngine;

public class musica_menu : MonoBehaviour
{
    public bool pode_mutar_musica;

    public musica_menu()
    {
        pode_mutar_musica = true;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        var foo = true;

        // Neither branch does anything yet, so the pode_mutar_musica flag currently has no effect.
        if (criar_conectar.estou_jogando == foo)
        {
            if (Cenario_01.musica_on_off == foo)
            {
            }
        }
    }

}
