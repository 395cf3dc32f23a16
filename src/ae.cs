/*
 * Once the static criar_conectar.estou_jogando is true, plays the volume-lowering animation on
 * musica_tema a single time when Cenario_01.musica_on_off is set, and deactivates musica_tema
 * whenever it is not set.
 */
using UnityEngine;

[System.Serializable]
public class ae : MonoBehaviour {

    public GameObject musica_tema;

    public bool pode_baxar;

    public ae() {
        pode_baxar = true;
    }

    public virtual void Start() {
        pode_baxar = true;
    }

    public virtual void Update() {
        if (criar_conectar.estou_jogando && pode_baxar && Cenario_01.musica_on_off) {
            musica_tema.GetComponent<Animation>().Play("abaixar_volume_default musica menu");
            // Latches so the animation is not restarted every frame.
            pode_baxar = false;
        }

        if (criar_conectar.estou_jogando && !Cenario_01.musica_on_off) {
            musica_tema.active = false;
        }
    }

}
