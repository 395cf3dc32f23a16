/*
 * Moves this GameObject to layer_desejada, which is 2 unless changed in the Inspector, when
 * fase_01_caiu_agua is called.
 */
using UnityEngine;

public class mudar_layer : MonoBehaviour
{
    public int layer_desejada;

    public mudar_layer()
    {
        layer_desejada = 2;
    }

    public virtual void fase_01_caiu_agua()
    {
        this.gameObject.layer = layer_desejada;
    }

}
