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
        // The pode_mutar_musica flag currently has no effect.
    }

}
